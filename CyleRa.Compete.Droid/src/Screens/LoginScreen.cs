/*
 * Extends the shared LoginView with an extra button and routes its navigation to this app's
 * screens. The base builds the view first, and the new button is then appended to the same parent
 * as the create account button. All three actions push a screen by name on the hosting
 * ScreenActivity, and they do nothing when the activity is of another type.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.Authentication.Droid.Views.Login;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The log-in screen (014), in its own activity; its e-mail-first button opens the e-mail-first
    /// sign-in or sign-up.
    /// </summary>
    public class LoginScreen : LoginView
    {
        /// <summary>
        /// Resolved from Locator on every access.
        /// </summary>
        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var emailFirst = new Button(Context) { Id = Resource.Id.acct_login_email_first, Text = GetString(Resource.String.acct_login_email_first) };
            emailFirst.Click += (s, e) => (Activity as ScreenActivity)?.Push(Account.GolfIDAuthScreen.Name);
            ((ViewGroup)view.FindViewById(Resource.Id.createAccountBtn).Parent).AddView(emailFirst);
            return view;
        }

        protected override void OnCreateAccountBtnClicked() => (Activity as ScreenActivity)?.Push(MainActivity.AccountCreationScreen);

        protected override void OnForgotPasswordBtnClicked() => (Activity as ScreenActivity)?.Push(MainActivity.PasswordRecoveryScreen);
    }
}
