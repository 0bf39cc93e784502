/*
 * Shared base for intro-screen view models: subclasses supply the permission request, and
 * RequestPermissions starts it. Navigation and error alerts are posted to the UI thread through
 * the view manager handed to the base view model.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;

namespace CyleRa.Compete.Features.IntroScreen.ViewModels
{
    public abstract class BaseAppIntroScreenViewModel : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Null when the base view manager is not an IAppIntroScreenViewManager;
        /// NavigateToNextScreen then does nothing.
        /// </summary>
        protected IAppIntroScreenViewManager ViewManager => BaseViewManager as IAppIntroScreenViewManager;

        public BaseAppIntroScreenViewModel(IAppIntroScreenViewManager viewManager)
            : base(viewManager) { }

        protected abstract Task RequestPermissionsAsync();

        public virtual void RequestPermissions()
        {
            try
            {
                // The empty continuation leaves the task unobserved, so this catch only sees
                // exceptions thrown before the subclass's first await.
                RequestPermissionsAsync().ContinueWith(task =>
                {
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual void ShowErrorMessage(string message, Exception ex)
        {
            RunOnUiThread(() =>
            {
                var alertBuilder = new Alert.Builder()
                    .SetTitle("Error")
                    .SetMessage(message)
                    .AddAction("Close", AlertActionStyle.Default);

                PresentAlert(alertBuilder.Build());
            });
        }

        protected virtual void NavigateToNextScreen()
        {
            RunOnUiThread(() =>
            {
                ViewManager?.NavigateToNextScreen();
            });
        }
    }
}
