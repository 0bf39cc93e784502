/*
 * Mirrors the push notification alerts flag in a switch. A tap asks QATogglesViewModel to toggle
 * the flag, and the view model sets the switch through UpdateNotificationAlertToggle.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Features.DeveloperMode;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The QA toggles (006's QATogglesViewModel): a switch for the push notification alerts, kept in the cache.
    /// </summary>
    public class QATogglesScreen : Fragment, IQATogglesViewManager
    {
        private QATogglesViewModel viewModel;
        private Switch pushAlerts;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_qa_toggles, container, false);
            pushAlerts = view.FindViewById<Switch>(Resource.Id.dev_qa_push_alerts);
            viewModel = new QATogglesViewModel(this);
            // Click fires only for a user tap, not when Checked is set in code, so the view
            // model's own update does not toggle the flag again.
            pushAlerts.Click += (s, e) => viewModel.TogglePushNotifcationAlerts();
            // Runs after pushAlerts is found and wired, because the update callback writes to it.
            viewModel.Initialize();
            return view;
        }

        public void UpdateNotificationAlertToggle(bool enabled) => this.OnUi(() => pushAlerts.Checked = enabled);
    }
}
