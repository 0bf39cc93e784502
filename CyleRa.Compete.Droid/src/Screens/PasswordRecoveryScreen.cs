/*
 * Connects the shared PasswordRecoveryView to this app's services and shows its blocker while
 * busy.
 */
using Android.Views;
using Cylera.Mobile.Services.Authentication.Droid.Views.PasswordRecovery;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The password recovery screen (014).
    /// </summary>
    public class PasswordRecoveryScreen : PasswordRecoveryView
    {
        public override void IsBusy(bool busy)
        {
            // Posted to the UI thread. When the fragment has no activity, the blocker is left as
            // it is.
            Activity?.RunOnUiThread(() => Blocker.Visibility = busy ? ViewStates.Visible : ViewStates.Gone);
        }

        protected override PasswordRecoveryViewModel InitializeViewModel()
        {
            // The authentication service and the recovery settings are both resolved from Locator.
            return new PasswordRecoveryViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<PasswordRecoverySettings>());
        }
    }
}
