/*
 * Shows the review pages: home, the feedback form and a success page. Buttons call the view model,
 * and the view model calls back through the Show methods. Each of those funnels into GotoView,
 * which switches page visibility on the UI thread. ReviewApp switches no page; it hands off to the
 * platform presenter instead. The busy indicator is toggled separately from the pages.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Alerts.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.ProfilePage.Utils;
using CyleRa.Compete.Features.ReviewApp;
using CyleRa.Compete.Services.ReviewApp;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// Rating the app and sending feedback (006's ReviewAppViewModel), from the Account tab: Rate
    /// opens the app's store page, Send Feedback the form whose Send e-mails it, then thanks.
    /// </summary>
    public class ReviewAppScreen : Fragment, IReviewAppViewManager
    {
        public const string Name = "review_app";

        private ReviewAppViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_review_app, container, false);
            viewModel = new ReviewAppViewModel(this, Locator.Get<IReviewAppService>());
            view.FindViewById(Resource.Id.acct_review_rate).Click += (s, e) => viewModel.ShowReviewApp();
            view.FindViewById(Resource.Id.acct_review_feedback).Click += (s, e) => viewModel.ShowSendFeedback();
            // The feedback text is read at tap time and passed to the view model to send.
            view.FindViewById(Resource.Id.acct_review_send).Click += (s, e) => viewModel.SendFeedbackEmail(view.FindViewById<TextView>(Resource.Id.acct_review_text).Text);
            view.FindViewById(Resource.Id.acct_review_back).Click += (s, e) => viewModel.BackToHomeView();
            // Both Back and Done return to the home page through the view model.
            view.FindViewById(Resource.Id.acct_review_done).Click += (s, e) => viewModel.BackToHomeView();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void ShowReviewApp() => GotoView(ReviewAppLayout.ReviewApp);

        public void ShowSendFeedback() => GotoView(ReviewAppLayout.SendFeedback);

        public void ShowFeedbackSuccessView() => GotoView(ReviewAppLayout.FeedbackSuccess);

        public void BackToHomeView() => GotoView(ReviewAppLayout.Home);

        /// <summary>
        /// Shows the page of that layout; the review itself is the platform's (the store page).
        /// </summary>
        public void GotoView(ReviewAppLayout reviewAppView) => Activity?.RunOnUiThread(() =>
        {
            // Returns early, so the page that was showing stays visible while the platform
            // presents the rating.
            if (reviewAppView == ReviewAppLayout.ReviewApp)
            {
                Locator.Get<IReviewAppPresenter>().PlatformPresentRateApp();
                return;
            }

            // Each page is compared on its own, so Home, SendFeedback and FeedbackSuccess each
            // leave exactly one page visible.
            Page(Resource.Id.acct_review_home, reviewAppView == ReviewAppLayout.Home);
            Page(Resource.Id.acct_review_form, reviewAppView == ReviewAppLayout.SendFeedback);
            Page(Resource.Id.acct_review_success, reviewAppView == ReviewAppLayout.FeedbackSuccess);
        });

        /// <summary>
        /// The indicator shares the Page helper but is independent of the three pages.
        /// </summary>
        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => Page(Resource.Id.acct_review_busy, isBusy));

        /// <summary>
        /// Gone hides the view and also removes it from layout.
        /// </summary>
        private void Page(int id, bool shown) => view.FindViewById(id).Visibility = shown ? ViewStates.Visible : ViewStates.Gone;
    }
}
