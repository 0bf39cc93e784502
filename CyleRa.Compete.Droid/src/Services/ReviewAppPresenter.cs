using System;
using Android.App;
using CyleRa.Compete.Alerts.Services;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Rating the app on Android: the app's store page opens.
    /// </summary>
    public class ReviewAppPresenter : IReviewAppPresenter
    {
        public void PlatformPresentRateApp()
        {
            _ = Browser.Default.OpenAsync(new Uri("https://play.google.com/store/apps/details?id=" + Application.Context.PackageName), BrowserLaunchMode.External);
        }
    }
}
