using System;
using CyleRa.Compete.Features.Pools;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The pools flow's pages: the head has no web view screen for them, so they open in the browser.
    /// </summary>
    public class PoolsFlowViewManager : IPoolsFlowViewManager
    {
        public void OpenMELRONIXUrl(string url, bool isSignedIn) => Open(url);

        public void OpenSignUpView(string url, bool forceClearCache) => Open(url);

        private static void Open(string url)
        {
            _ = Browser.Default.OpenAsync(new Uri(url), BrowserLaunchMode.SystemPreferred);
        }
    }
}
