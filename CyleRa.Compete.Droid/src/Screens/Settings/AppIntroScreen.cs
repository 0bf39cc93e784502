/*
 * Runs both permission steps of the intro with one fragment type. The constructor flag picks the
 * location or the notifications view model and the matching title and body text. Tapping Allow
 * hands off to the view model's RequestPermissions under the application's synchronization
 * context. The view model gets this screen as its view manager and reports back through IsBusy and
 * NavigateToNextScreen. The location step leads to the notifications step, and only the
 * notifications step marks the first install and goes home, so the mark is set only after both
 * steps.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;
using CyleRa.Compete.Features.IntroScreen.ViewModels;
using CyleRa.Compete.Services.IntroScreen;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// An intro permission screen (006's AppIntroScreenGps/NotificationsViewModel): Allow asks the
    /// device, and whatever it answers the intro moves on, from location to notifications, then
    /// (the intro done for this install) home.
    /// </summary>
    public class AppIntroScreen : Fragment, IAppIntroScreenViewManager
    {
        public const string GpsName = "app_intro_gps";
        public const string NotificationsName = "app_intro_notifications";

        /// <summary>
        /// false for the location step and true for notifications, fixed for the fragment's
        /// lifetime.
        /// </summary>
        private readonly bool notifications;
        private BaseAppIntroScreenViewModel viewModel;
        private View view;

        public AppIntroScreen(bool notifications)
        {
            this.notifications = notifications;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_app_intro, container, false);
            viewModel = notifications
                ? new AppIntroScreenNotificationsViewModel(this, Locator.Get<IAppIntroScreenService>())
                : new AppIntroScreenGpsViewModel(this);
            view.FindViewById<TextView>(Resource.Id.acct_intro_title).Text = notifications ? TextResource.NotificationPermissionModalTitle : TextResource.LocationPermissionModalTitle;
            view.FindViewById<TextView>(Resource.Id.acct_intro_body).Text = notifications ? TextResource.NotificationPermissionModalDescription : TextResource.LocationPermissionModalDescription;
            view.FindViewById(Resource.Id.acct_intro_allow).Click += (s, e) => Allow();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        /// <summary>
        /// Runs on the UI thread through the activity; if the fragment is detached and Activity is
        /// null, nothing navigates.
        /// </summary>
        public void NavigateToNextScreen() => Activity?.RunOnUiThread(() =>
        {
            if (!notifications)
            {
                MainActivity.Current?.OpenScreen(NotificationsName, null);
                return;
            }

            // Marked just before going home, so leaving during the location step leaves the intro
            // unrecorded.
            Locator.Get<IAppIntroScreenService>().SetFirstInstall();
            MainActivity.Current?.OnNavigateToHomeRequested(false);
        });

        /// <summary>
        /// Also skipped when Activity is null; view must already be inflated, so this is only valid
        /// after OnCreateView.
        /// </summary>
        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_intro_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        /// <summary>
        /// The tap runs on the UI thread, whose context the view model schedules its ending on.
        /// </summary>
        private void Allow()
        {
            var previous = System.Threading.SynchronizationContext.Current;
            // The application's context is installed only while RequestPermissions runs
            // synchronously, so work it schedules from there is posted to it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(Android.App.Application.SynchronizationContext);
            try
            {
                viewModel.RequestPermissions();
            }
            finally
            {
                // Restored in finally so the thread gets its previous context back even when
                // RequestPermissions throws.
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
