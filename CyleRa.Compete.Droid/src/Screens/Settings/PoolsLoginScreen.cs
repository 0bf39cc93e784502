/*
 * Drives the pools landing: the terms panel shows until it is accepted, then the actions panel
 * shows. OnCreateView builds the view model with the authentication and pools services and fills
 * the texts, two of them as HTML. It wires each button and link to a view-model call, then shows
 * the panel that SkipTermsAgreement selects. OnResume calls Load every time the screen shows, and
 * the view model answers through the login, UpdateUi and IsBusy callbacks. The view model is
 * disposed with the view.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The pools landing (006's PoolsLoginViewModel), where the Play tab's wagers and the pools
    /// link lead: the data-sharing terms are accepted once, then Create an Account or Log In opens
    /// the pools flow (its pages in the pools web view). Signed out of the app, it asks for the
    /// app's log-in; the legal links open in the browser.
    /// </summary>
    public class PoolsLoginScreen : Fragment, IPoolsLoginViewManager
    {
        public const string Name = "pools_login";

        private PoolsLoginViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_pools_login, container, false);
            // The view model must exist before the ShowTerms call at the end, which reads
            // SkipTermsAgreement.
            viewModel = new PoolsLoginViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<IWKWPoolsService>());
            Text(Resource.Id.acct_pools_terms_header).Text = TextResource.PoolsTermsHeader;
            Text(Resource.Id.acct_pools_terms_text).Text = TextResource.PoolsTermsText;
            // Html.FromHtml turns the resource's markup into styled text instead of showing the
            // tags.
            Text(Resource.Id.acct_pools_melronix_privacy).TextFormatted = Android.Text.Html.FromHtml(TextResource.PoolsTermsPrivacyPolicy);
            Text(Resource.Id.acct_pools_accept).Text = TextResource.PoolsAcceptBtn;
            Text(Resource.Id.acct_pools_sign_up).Text = TextResource.PoolsCreateAccountBtn;
            Text(Resource.Id.acct_pools_log_in).Text = TextResource.PoolsLogInAccountBtn;
            Text(Resource.Id.acct_pools_terms_of_use).Text = TextResource.PoolsTermsLink;
            Text(Resource.Id.acct_pools_privacy).Text = TextResource.PoolsPrivacyPolicyLink;
            Text(Resource.Id.acct_pools_gamble).Text = TextResource.PoolsGambleAwareText;
            // The app's log-in is opened by MainActivity directly, not through the view model.
            view.FindViewById(Resource.Id.acct_pools_app_login).Click += (s, e) => MainActivity.Current?.ShowLoginView();
            view.FindViewById(Resource.Id.acct_pools_melronix_privacy).Click += (s, e) => viewModel.OpenMELRONIXTermsPrivacyPolicy();
            view.FindViewById(Resource.Id.acct_pools_accept).Click += (s, e) =>
            {
                // The order matters: the agreement is cached, the flag is set, and only then does
                // ShowTerms read the flag; without the flag the terms would stay visible.
                viewModel.CacheTermsAgreement();
                viewModel.SkipTermsAgreement = true;
                ShowTerms();
            };
            view.FindViewById(Resource.Id.acct_pools_sign_up).Click += (s, e) => viewModel.OpenSignUp();
            view.FindViewById(Resource.Id.acct_pools_log_in).Click += (s, e) => viewModel.ShowLoginView();
            view.FindViewById(Resource.Id.acct_pools_terms_of_use).Click += (s, e) => viewModel.OpenCompeteTermsOfUse();
            view.FindViewById(Resource.Id.acct_pools_privacy).Click += (s, e) => viewModel.OpenCompetePrivacyPolicy();
            view.FindViewById(Resource.Id.acct_pools_gamble).Click += (s, e) => viewModel.OpenBeGambleAware();
            // The first panel follows whatever SkipTermsAgreement holds right after construction.
            ShowTerms();
            return view;
        }

        /// <summary>
        /// Shown again (back from the app's log-in, say), the landing reads the golfer's state anew.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // OnResume also follows the first OnCreateView, so Load runs on first show as well as
            // on every return.
            viewModel.Load();
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        /// <summary>
        /// Hides the prompt to sign in to the app; ShowLoginView below brings it back.
        /// </summary>
        public void HideLoginView() => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_pools_app_login).Visibility = ViewStates.Gone);

        public void ShowLoginView() => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_pools_app_login).Visibility = ViewStates.Visible);

        public void UpdateUi(bool linked) => Activity?.RunOnUiThread(() =>
        {
            // A linked golfer gets the log-in description and no sign-up button; otherwise the
            // screen shows the create-account description and the sign-up button.
            Text(Resource.Id.acct_pools_description).TextFormatted = Android.Text.Html.FromHtml(linked ? TextResource.PoolsLogIntoDescription : TextResource.PoolsCreateAccountDescription);
            view.FindViewById(Resource.Id.acct_pools_sign_up).Visibility = linked ? ViewStates.Gone : ViewStates.Visible;
        });

        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_pools_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        /// <summary>
        /// The terms until the golfer accepted them, then the pools' actions.
        /// </summary>
        private void ShowTerms()
        {
            // The two panels are exclusive: exactly one is visible for either value of the flag.
            view.FindViewById(Resource.Id.acct_pools_terms).Visibility = viewModel.SkipTermsAgreement ? ViewStates.Gone : ViewStates.Visible;
            view.FindViewById(Resource.Id.acct_pools_actions).Visibility = viewModel.SkipTermsAgreement ? ViewStates.Visible : ViewStates.Gone;
        }

        private TextView Text(int id) => view.FindViewById<TextView>(id);
    }
}
