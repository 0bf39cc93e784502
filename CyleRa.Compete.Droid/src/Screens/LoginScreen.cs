using Cylera.Mobile.Services.Authentication.Droid.Views.Login;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The log-in screen (014), in its own activity.
    /// </summary>
    public class LoginScreen : LoginView
    {
        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected override void OnCreateAccountBtnClicked() => (Activity as ScreenActivity)?.Push(MainActivity.AccountCreationScreen);

        protected override void OnForgotPasswordBtnClicked() => (Activity as ScreenActivity)?.Push(MainActivity.PasswordRecoveryScreen);
    }
}
