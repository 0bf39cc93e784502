/*
 * Provides an abstract login screen fragment that acts as the view manager for a LoginViewModel.
 * It creates the model in OnCreate, or again in OnCreateView after OnDestroyView has disposed it.
 * It inflates the form, fills the email from the Arguments and sends the typed credentials to
 * SignIn. Busy state, authentication errors and general errors are shown through a blocker view
 * and alert dialogs posted to the UI thread, and success finishes the activity. In guest mode a
 * dialog collects an email and phone number and returns them as the activity result. Subclasses
 * supply the authentication service and the create-account and forgot-password actions.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Google.Android.Material.TextField;
using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.AppTheme.Droid;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewModels;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Common.Managers;
using Cylera.Mobile.Services.Common.Droid.Util;
using Cylera.Mobile.Services.Authentication.Droid.Utils;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Login
{
    public abstract class LoginView : BackgroundImageFragment, ILoginViewManager, IBaseViewManager
    {
        /// <summary>
        /// These are keys for the fragment Arguments (autofill email, guest mode) and for the
        /// extras of the Intent returned by the guest form.
        /// </summary>
        public const string AutofillEmailKey = "AutofillEmailKey";
        public const string GuestModeKey = "GuestModeKey";
        public const string GuestEmailKey = "GuestEmailKey";
        public const string GuestPhoneKey = "GuestPhoneKey";
        public const int GuestRequestCode = 1;

        private bool guestModeOn = false;
        protected LoginViewModel viewModel { get; set; }
        /// <summary>
        /// CreateViewModel reads this during OnCreate, so a subclass must be able to return it by
        /// then.
        /// </summary>
        protected abstract IAuthenticationService AuthenticationService { get; }
        
        protected View Blocker { get; set; }
        protected Button LoginBtn { get; set; }
        protected View CreateAccountBtn { get; set; }
        protected ImageButton CloseBtn { get; set; }
        protected EditText EmailEd { get; set; }
        protected EditText PasswordEd { get; set; }
        protected View ForgotPasswordBtn { get; set; }
        protected View ContinueAsGuestBtn { get; set; }
        protected TextView BenefitsLabel { get; set; }
        protected ImageView GNImageView { get; set; }
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // On first creation guest mode comes from the Arguments, where a missing bundle or key
            // means off; after a restore it comes from the saved state.
            guestModeOn = savedInstanceState == null ? Arguments?.GetBoolean(GuestModeKey) == true : savedInstanceState.GetBoolean(GuestModeKey);
            viewModel = viewModel ?? CreateViewModel();
        }

        private LoginViewModel CreateViewModel()
        {
            // The view model receives this fragment as its view manager along with the
            // FinalAuthenticationTask delegate, whose base version completes at once.
            return new LoginViewModel(this, AuthenticationService)
            {
                FinalAuthenticationTask = FinalAuthenticationTask
            };
        }

        protected virtual Task FinalAuthenticationTask()
        {
            return Task.CompletedTask;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_login, container, false);
            viewModel = viewModel ?? CreateViewModel();

            // The color is stored before OnViewCreated creates the overlay that uses it.
            BackgroundColor = DroidColors.BrandPrimary;
            Activity.Window.SetStatusBarColor(ColorUtil.GetColor(Activity , Resource.Color.primary));
            Blocker = view.FindViewById(Resource.Id.blocker);
            LoginBtn = view.FindViewById<Button>(Resource.Id.logInBtn);
            CreateAccountBtn = view.FindViewById(Resource.Id.createAccountBtn);
            CloseBtn = view.FindViewById<ImageButton>(Resource.Id.closeBtn);
            GNImageView = view.FindViewById<ImageView>(Resource.Id.gnImage);
            Drawable brandLogoForLightBgBackground = DroidDrawables.BrandLogoCompactLight;
            GNImageView.SetImageDrawable(brandLogoForLightBgBackground);
            EmailEd = view.FindViewById<EditText>(Resource.Id.email_address_ed);
            PasswordEd = view.FindViewById<EditText>(Resource.Id.password_ed);

            // The email is autofilled only on first creation, so text restored with the view is
            // not replaced.
            if (savedInstanceState == null)
            {
                var autofillEmail = Arguments?.GetString(AutofillEmailKey);
                EmailEd.Text = autofillEmail;
            }

            ForgotPasswordBtn = view.FindViewById(Resource.Id.resetPassword);
            ContinueAsGuestBtn = view.FindViewById(Resource.Id.continueAsGuest);
            // Gone rather than Invisible means the hidden button takes no layout space.
            ContinueAsGuestBtn.Visibility = guestModeOn ? ViewStates.Visible : ViewStates.Gone;

            BenefitsLabel = view.FindViewById<TextView>(Resource.Id.loginBenefitsLabel);
            BenefitsLabel.Text = AuthenticationModuleResource.GetLoginViewBenefitText();

            LoginBtn.Click += (object sender, System.EventArgs e) =>
            {
                // Email and password go to the view model exactly as typed, with no trimming.
                viewModel.SignIn(EmailEd.Text, PasswordEd.Text);
            };
            CreateAccountBtn.Click += (object sender, System.EventArgs e) =>
            {
                OnCreateAccountBtnClicked();
            };
            CloseBtn.Click += (object sender, System.EventArgs e) =>
            {
                // Closing finishes the whole hosting activity, not only this fragment.
                Activity.Finish();
            };
            ForgotPasswordBtn.Click += (object sender, System.EventArgs e) =>
            {
                OnForgotPasswordBtnClicked();
            };
            ContinueAsGuestBtn.Click += (object sender, EventArgs e) =>
            {
                OnContinueAsGuestBtnClicked();
            };
            return view;
        }

        protected abstract void OnCreateAccountBtnClicked();
        protected abstract void OnForgotPasswordBtnClicked();

        protected virtual void OnContinueAsGuestBtnClicked()
        {
            if (Context == null)
                return;

            AlertDialog.Builder builder = new AlertDialog.Builder(Context);
            View viewInflated = LayoutInflater.From(Context)?.Inflate(Resource.Layout.layout_guest_form, (ViewGroup)View, false);
            EditText email = viewInflated?.FindViewById<EditText>(Resource.Id.email_address_ed);
            EditText phoneNumber = viewInflated?.FindViewById<EditText>(Resource.Id.phone_number_ed);
            builder.SetView(viewInflated);
            // The null handlers only make the buttons exist; OK gets its real handler after Show.
            builder.SetPositiveButton(Android.Resource.String.Ok, (EventHandler<DialogClickEventArgs>)null);
            builder.SetNegativeButton(Android.Resource.String.Cancel, (EventHandler<DialogClickEventArgs>)null);

            AlertDialog dialog = builder.Create();
            dialog.Window?.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            dialog.Show();
            // GetButton returns the button only once the dialog is shown. A Click handler on it
            // replaces the dialog's own listener, so OK no longer dismisses the form, which stays
            // open while input is invalid; Cancel keeps the default dismiss.
            Button okButton = dialog.GetButton((int)DialogButtonType.Positive);
            okButton.Click += (object sender, EventArgs e) =>
            {
                string emailString = email.Text;
                string phoneNumberString = phoneNumber.Text;
                // Both fields are always validated, so both errors can appear at once.
                bool isEmailValid = viewModel.ValidateEmail(emailString);
                bool isPhoneNumberValid = viewModel.ValidatePhonenumber(phoneNumberString);

                if (isEmailValid && isPhoneNumberValid)
                {
                    Intent returnIntent = new Intent();
                    returnIntent.PutExtra(GuestEmailKey, emailString);
                    returnIntent.PutExtra(GuestPhoneKey, phoneNumberString);
                    // The caller of the activity receives Result.Ok with the guest email and phone
                    // under GuestEmailKey and GuestPhoneKey.
                    Activity?.SetResult(Android.App.Result.Ok, returnIntent);
                    Activity?.Finish();
                }
                else
                {
                    TextInputLayout emailInput = viewInflated?.FindViewById<TextInputLayout>(Resource.Id.email_address_il);
                    TextInputLayout phonenumberInput = viewInflated?.FindViewById<TextInputLayout>(Resource.Id.phone_number_il);
                    // Errors are cleared first so a field corrected since the last try loses its
                    // old message; an invalid email with a valid phone leaves only the email
                    // error.
                    emailInput.Error = string.Empty;
                    phonenumberInput.Error = string.Empty;
                    if (!isEmailValid)
                    {
                        emailInput.Error = Activity.GetString(Resource.String.invalid_email);
                    }
                    if (!isPhoneNumberValid)
                    {
                        phonenumberInput.Error = Activity.GetString(Resource.String.invalid_phonenumber);
                    }
                }

            };
        }

        public virtual void IsBusy(bool busy)
        {
            // The change is posted to the UI thread through ActivityUtil, and Blocker covers the
            // form while busy.
            ActivityUtil.RunActionOnUiThread(Activity, () => { Blocker.Visibility = busy ? ViewStates.Visible : ViewStates.Gone; });
        }

        public virtual void OnAuthenticationError(string message)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                if (Context == null)
                    return;

                var title = Authentication.Resources.Error;
                var body = Authentication.Resources.InvalidLogin;
                
                // Any message containing "403" gets the dedicated 403 title and text; any other
                // message is reported as an invalid login.
                if (message.Contains("403"))
                {
                    title = Authentication.Resources.Error403Title;
                    body = Authentication.Resources.Error403Message;
                }

                // The single button has an empty handler, so pressing it only dismisses the
                // dialog.
                new AlertDialog.Builder(Context)
                     ?.SetTitle(title)
                     ?.SetMessage(body)
                     ?.SetCancelable(false)
                     ?.SetPositiveButton(Resource.String.error_btn, (sender, e) =>
                     {
                     })
                     ?.Show();
            });
        }

        public virtual void OnAuthenticationSuccess()
        {
            // The activity finishes without setting a result Intent.
            Activity.Finish();
        }

        public void OnError(Exception ex)
        {
            // The activity is captured first, so a fragment no longer attached to an activity
            // shows no dialog.
            var activity = Activity;
            if (activity == null)
                return;
            ActivityUtil.RunActionOnUiThread(activity, () =>
            {
                new AlertDialog.Builder(Activity)
                    .SetTitle(Resource.String.error_title)
                    .SetMessage(Resource.String.error_message_api)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.error_btn, (sender, e) =>
                    {
                    })
                    .Show();
            });
        }

        public void OnInitialized()
        {
        }

        public override void OnDestroyView()
        {
            // The view model is disposed with each view, so a view recreated on the same fragment
            // gets a new view model in OnCreateView.
            viewModel.Dispose();
            viewModel = null;

            base.OnDestroyView();
        }
    }
}
