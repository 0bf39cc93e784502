/*
 * Runs the handicap link form. OnCreateView fills the labels and hints from TextResource, wires
 * Submit and the purchase link, then initializes the view model. Submit validates both fields
 * locally and calls the view model's link action only when both pass. The view model answers
 * through ShowError, ShowConfirmation, OpenUrl and IsBusy, each of which is marshalled to the UI
 * thread. The view model is disposed with the view.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The handicap link form (006's LinkHandicapInitViewModel), from the handicap switch in the
    /// linked accounts: an empty Handicap ID or an invalid e-mail is shown on its field; otherwise
    /// Link asks for consent, then requests the link and confirms it. The purchase link opens in
    /// the web view.
    /// </summary>
    public class LinkHandicapInitScreen : Fragment, ILinkHandicapInitViewManager
    {
        public const string Name = "link_handicap_init";

        private LinkHandicapInitViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_link_handicap_init, container, false);
            // Created before the click handlers are wired, and those handlers read this field.
            viewModel = new LinkHandicapInitViewModel(this);
            Text(Resource.Id.acct_link_title).Text = TextResource.LinkHandicapFormTitleTrademark;
            Text(Resource.Id.acct_link_subtitle).Text = TextResource.LinkHandicapFormSubtitle;
            Text(Resource.Id.acct_link_id).Hint = TextResource.HandicapIndexIDHint;
            Text(Resource.Id.acct_link_email).Hint = TextResource.EmailFieldHint;
            Text(Resource.Id.acct_link_email_help).Text = TextResource.LinkHandicapEmailHelperText;
            Text(Resource.Id.acct_link_submit).Text = TextResource.LinkHandicapIndexTrademark;
            Text(Resource.Id.acct_link_purchase).Text = TextResource.LinkHandicapFooterTitle;
            view.FindViewById(Resource.Id.acct_link_submit).Click += (s, e) => Submit();
            // The view model decides the link and comes back through OpenUrl.
            view.FindViewById(Resource.Id.acct_link_purchase).Click += (s, e) => viewModel.OpenPurchaseHandicapIndexUrl();
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void ShowError(string error) => Activity?.RunOnUiThread(() =>
        {
            // The error stays visible until ShowConfirmation hides it.
            Text(Resource.Id.acct_link_error).Text = error;
            view.FindViewById(Resource.Id.acct_link_error).Visibility = ViewStates.Visible;
        });

        public void ShowConfirmation() => Activity?.RunOnUiThread(() =>
        {
            // Title and check-mail text are joined by a newline into one view.
            Text(Resource.Id.acct_link_confirmation).Text = TextResource.LinkHandicapConfirmationTitle + "\n" + TextResource.LinkHandicapCheckMail;
            view.FindViewById(Resource.Id.acct_link_confirmation).Visibility = ViewStates.Visible;
            // Hides any earlier error so that only the confirmation remains.
            view.FindViewById(Resource.Id.acct_link_error).Visibility = ViewStates.Gone;
        });

        /// <summary>
        /// The title is not used; the url becomes the web view screen's argument.
        /// </summary>
        public void OpenUrl(string title, string url) => Activity?.RunOnUiThread(() => MainActivity.Current?.OpenScreen(WebViewScreen.Name, url));

        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_link_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        /// <summary>
        /// The fields are checked first, each mistake shown on its field; the form goes on only
        /// when both hold.
        /// </summary>
        private void Submit()
        {
            var id = Text(Resource.Id.acct_link_id);
            var email = Text(Resource.Id.acct_link_email);
            // An EmailValidator is created on the first submit only if the view model has no
            // validator; later submits reuse it.
            viewModel.Validator ??= new EmailValidator();
            // Blank or whitespace-only input counts as missing, so "  " fails.
            viewModel.HasValidHandicapID = !string.IsNullOrWhiteSpace(id.Text);
            // Only ValidationReason.Valid counts; any other reason marks the e-mail invalid.
            viewModel.HasValidEmail = viewModel.Validator.ValidateValue(email.Text, true) == ValidationReason.Valid;
            // A null Error clears a mark left by an earlier submit once the field is corrected.
            id.Error = viewModel.HasValidHandicapID ? null : GetString(Resource.String.acct_link_id_missing);
            email.Error = viewModel.HasValidEmail ? null : TextResource.InvalidEmail;
            // Both flags are stored on the view model before this check, so the view model always
            // holds the latest result.
            if (viewModel.HasValidHandicapID && viewModel.HasValidEmail)
            {
                // The values are trimmed, so " 1234567 " is sent as "1234567".
                viewModel.LinkYourHandicapIndexButtonClick(id.Text.Trim(), email.Text.Trim());
            }
        }

        /// <summary>
        /// Shorthand lookup under the inflated layout, used for both labels and input fields.
        /// </summary>
        private TextView Text(int id) => view.FindViewById<TextView>(id);
    }
}
