/*
 * Runs an e-mail-first sign-in and sign-up form. OnCreateView inflates the layout, keeps the four
 * inputs, sets the hints and HTML texts, and forwards every keystroke and click to the view model,
 * which answers through the view-manager methods. On each UpdateUI, which fields show is read from
 * the view model's visibility flags, so the screen keeps no step state of its own. Initialize is
 * called last, after every handler exists, with OnSignedIn as the completion callback. All
 * callbacks go through Ui, which does nothing once the fragment has no activity.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid.Screens.Settings;
using CyleRa.Compete.Features.GolfIDAuth;
using CyleRa.Compete.Services.IntroScreen;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// E-mail-first sign-in or sign-up (006's GolfIDAuthViewModel), from the log-in screen: the
    /// e-mail decides between the password and the new-account form. Signed in, it leaves for the
    /// Play tab; on a first install the intro screens follow.
    /// </summary>
    public class GolfIDAuthScreen : Fragment, IGolfIDAuthViewManager
    {
        public const string Name = "golf_id_auth";

        /// <summary>
        /// These fields are set in OnCreateView; every callback below relies on that having run.
        /// </summary>
        private GolfIDAuthViewModel viewModel;
        private View view;
        private EditText email;
        private EditText firstName;
        private EditText lastName;
        private EditText password;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_golf_id_auth, container, false);
            viewModel = new GolfIDAuthViewModel(this);
            email = view.FindViewById<EditText>(Resource.Id.acct_auth_email);
            firstName = view.FindViewById<EditText>(Resource.Id.acct_auth_first_name);
            lastName = view.FindViewById<EditText>(Resource.Id.acct_auth_last_name);
            password = view.FindViewById<EditText>(Resource.Id.acct_auth_password);
            // Hints and texts come from the shared TextResource values, not from Android string
            // resources.
            email.Hint = TextResource.EmailFieldHint;
            firstName.Hint = TextResource.FirstNameFieldHint;
            lastName.Hint = TextResource.LastNameFieldHint;
            password.Hint = TextResource.PasswordFieldHint;
            view.FindViewById<TextView>(Resource.Id.acct_auth_opt_in).Text = TextResource.OptInToggleText;
            // Html.FromHtml turns the resource markup into styled text. The terms, forgot-password
            // and log-in prompt texts are all set this way.
            view.FindViewById<TextView>(Resource.Id.acct_auth_terms).TextFormatted = Android.Text.Html.FromHtml(TextResource.CreateAccountTermsAndPrivacyHTML);
            view.FindViewById<TextView>(Resource.Id.acct_auth_forgot).TextFormatted = Android.Text.Html.FromHtml(TextResource.ForgotPasswordHTML);
            view.FindViewById<TextView>(Resource.Id.acct_auth_login_prompt).TextFormatted = Android.Text.Html.FromHtml(TextResource.LoginPromptHTML);

            // Validation runs on every text change, so the view model can update errors and the
            // Continue button while the user types.
            email.TextChanged += (s, e) => viewModel.ValidateEmail(email.Text);
            firstName.TextChanged += (s, e) => viewModel.ValidateFirstName(firstName.Text);
            lastName.TextChanged += (s, e) => viewModel.ValidateLastName(lastName.Text);
            password.TextChanged += (s, e) => viewModel.ValidatePassword(password.Text);
            // Continue sends all four fields and the opt-in box at once. Hidden fields still pass
            // whatever text they hold.
            view.FindViewById(Resource.Id.acct_auth_continue).Click += (s, e) =>
                viewModel.ContinueBtnClick(email.Text, password.Text, firstName.Text, lastName.Text, view.FindViewById<CheckBox>(Resource.Id.acct_auth_opt_in).Checked);
            // The forgot-password and log-in prompt views each react as a whole to a tap, not
            // through links inside the text.
            view.FindViewById(Resource.Id.acct_auth_forgot).Click += (s, e) => viewModel.ForgotPasswordLinkClick();
            view.FindViewById(Resource.Id.acct_auth_login_prompt).Click += (s, e) => viewModel.LoginPromptClick();
            view.FindViewById(Resource.Id.acct_auth_back).Click += (s, e) => viewModel.BackBtnClick();
            // Called only after every handler is attached. OnSignedIn is what runs once signing in
            // succeeds.
            viewModel.Initialize(OnSignedIn);
            return view;
        }

        /// <summary>
        /// Each Show call maps a view-model flag to Visible or Gone. The subheader shows only for
        /// non-empty text, and the checklist is rebuilt on every update.
        /// </summary>
        public void UpdateUI(string headerText, string continueBtnText, List<PasswordChecklistItem> passwordChecklist, bool makePasswordFieldActive, string subHeaderText) => Ui(() =>
        {
            view.FindViewById<TextView>(Resource.Id.acct_auth_header).Text = headerText;
            ((TextView)Show(Resource.Id.acct_auth_subheader, !string.IsNullOrEmpty(subHeaderText))).Text = subHeaderText;
            view.FindViewById<TextView>(Resource.Id.acct_auth_continue).Text = continueBtnText;
            // Inverse flag: the e-mail field hides while CheckEmailVisible is true.
            Show(Resource.Id.acct_auth_email, !viewModel.CheckEmailVisible);
            Show(Resource.Id.acct_auth_password, viewModel.PasswordFieldVisible);
            Show(Resource.Id.acct_auth_first_name, viewModel.NameInputVisible);
            Show(Resource.Id.acct_auth_last_name, viewModel.NameInputVisible);
            // The strength meter and the checklist share one flag.
            Show(Resource.Id.acct_auth_strength, viewModel.PasswordStrengthVisible);
            Show(Resource.Id.acct_auth_checklist, viewModel.PasswordStrengthVisible);
            // The opt-in box and the terms text share one flag.
            Show(Resource.Id.acct_auth_opt_in, viewModel.OptInVisible);
            Show(Resource.Id.acct_auth_terms, viewModel.OptInVisible);
            Show(Resource.Id.acct_auth_forgot, viewModel.ForgotPasswordVisible);
            Show(Resource.Id.acct_auth_login_prompt, viewModel.LoginPromptVisible);
            ShowChecklist(passwordChecklist);
        });

        /// <summary>
        /// A null or empty message hides the error view and sets its text to that empty value.
        /// </summary>
        public void ShowLoginError(string message) => Ui(() => ((TextView)Show(Resource.Id.acct_auth_error, !string.IsNullOrEmpty(message))).Text = message);

        public void ShowInvalidPasswordErrors(List<PasswordChecklistItem> passwordChecklist, string strengthHtml, StrengthMeterState meterState, bool passwordEmpty) => Ui(() =>
        {
            // With an empty password the strength text is cleared instead of parsing strengthHtml.
            // meterState is not read here.
            view.FindViewById<TextView>(Resource.Id.acct_auth_strength).TextFormatted = passwordEmpty ? null : Android.Text.Html.FromHtml(strengthHtml);
            ShowChecklist(passwordChecklist);
        });

        /// <summary>
        /// Setting Error to null clears the field's error indicator. Otherwise the view model's
        /// current message shows.
        /// </summary>
        public void ShowClearInvalidEmailError(bool valid) => Ui(() => email.Error = valid ? null : viewModel.EmailErrorMsg);

        public void ShowClearFirstNameError(bool valid) => Ui(() => firstName.Error = valid ? null : viewModel.FirstNameErrorMsg);

        public void ShowClearLastNameError(bool valid) => Ui(() => lastName.Error = valid ? null : viewModel.LastNameErrorMsg);

        public void EnableContinueBtn(bool enabled) => Ui(() => view.FindViewById(Resource.Id.acct_auth_continue).Enabled = enabled);

        /// <summary>
        /// SFMCDataUpdater.Start already sends the contact data after every log-in, this one included.
        /// </summary>
        public void UpdateMarketingCloudID()
        {
        }

        /// <summary>
        /// Back from the e-mail step: the screen it was opened over shows again.
        /// </summary>
        public void Close() => Ui(() => Activity?.SupportFragmentManager.PopBackStack());

        public void IsBusy(bool isBusy) => Ui(() => Show(Resource.Id.acct_auth_busy, isBusy));

        /// <summary>
        /// Signed in (the core has opened the Play tab): the log-in's activity finishes (in the
        /// launcher the form is popped), and a first install goes on to the intro screens.
        /// </summary>
        private void OnSignedIn() => Ui(() =>
        {
            // Hosted in a ScreenActivity, the whole activity closes; in any other host only the
            // form is popped off the back stack.
            if (Activity is ScreenActivity screens)
            {
                screens.Finish();
            }
            else
            {
                Activity?.SupportFragmentManager.PopBackStack();
            }

            // Read after closing, through the Locator and MainActivity.Current, so it does not
            // depend on this fragment's activity. Nothing opens when no main activity is current.
            if (Locator.Get<IAppIntroScreenService>().IsFirstInstall)
            {
                MainActivity.Current?.OpenScreen(AppIntroScreen.GpsName, null);
            }
        });

        private void ShowChecklist(List<PasswordChecklistItem> checklist)
        {
            // Rows are rebuilt from scratch: a check mark for a met requirement, a cross
            // otherwise. A null list leaves the checklist empty.
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_auth_checklist);
            list.RemoveAllViews();
            foreach (var item in checklist ?? new List<PasswordChecklistItem>())
            {
                list.AddView(new TextView(view.Context) { Id = Resource.Id.acct_auth_rule, Text = (item.RequirementMet ? "\u2713 " : "\u2717 ") + item.RequirementString });
            }
        }

        /// <summary>
        /// Returns the view it changed so that callers can set its text in the same expression.
        /// </summary>
        private View Show(int id, bool visible)
        {
            var shown = view.FindViewById(id);
            shown.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            return shown;
        }

        /// <summary>
        /// When the fragment is detached, Activity is null and the action is dropped without
        /// running.
        /// </summary>
        private void Ui(Action action) => Activity?.RunOnUiThread(action);
    }
}
