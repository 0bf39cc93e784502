/*
 * Builds the Play tab from one layout and wires five buttons to screen openers. It then checks,
 * asynchronously, whether the user is signed in, has an active round and may wager, and shows or
 * hides the resume and wager buttons from the answers. Every screen change goes through
 * MainActivity.Current, so none happens while there is no current activity.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;
using ViewGroup = Android.Views.ViewGroup;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// The Play tab (no view model takes its interface): resume the active round when there is one,
    /// set up a casual round or a competition, select a course, and the wager (the pools) where the
    /// wagering regions allow it. It reads the round and the wagering check through the core's services.
    /// </summary>
    public class CoursePlayLandingScreen : Fragment, ICoursePlayLandingViewManager
    {
        /// <summary>
        /// Screen names passed to MainActivity.OpenScreen.
        /// </summary>
        public const string CourseSearchScreen = "course_search";
        public const string SelectSideGamesScreen = "select_side_games";
        public const string SelectSideGameDetailScreen = "select_side_game_detail";
        public const string SideGameDetailChallengeScreen = "side_game_detail_challenge";
        public const string SelectChallengesScreen = "select_challenges";
        public const string CreateSideGameChallengeScreen = "create_side_game_challenge";
        public const string SetupCompetitionScreen = "setup_competition";

        /// <summary>
        /// This is the inflated layout, replaced on each OnCreateView. LoadAsync compares against
        /// it so that results meant for an older view are dropped.
        /// </summary>
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_feature_play, container, false);
            Bind(Resource.Id.play_setup_round, TextResource.LandingGroupTitle, ContinueToSetupRoundView);
            Bind(Resource.Id.play_setup_competition, TextResource.LandingCompetitionTitle, ContinueToSetupCompetitionView);
            Bind(Resource.Id.play_course_select, TextResource.SelectCourse, ShowCourseSelectView);
            // The wager button shows three lines of text: the title, the description and the
            // detail.
            Bind(Resource.Id.play_wager, $"{TextResource.LandingViewWagerTitle}\n{TextResource.LandingWagerDescription}\n{TextResource.LandingWagerDetail}", ContinueToWagerView);
            Bind(Resource.Id.play_resume, TextResource.ResumeRound, () => _ = ResumeRoundAsync());
            // Not awaited, so the view is returned at once. The resume and wager buttons are shown
            // or hidden only when loading finishes.
            _ = LoadAsync(view);
            return view;
        }

        /// <summary>
        /// Opens the round's hole screen over the Play tab, the setup screens that led there closed.
        /// </summary>
        internal static void ShowRound(RoundStartingView startingView)
        {
            var launcher = MainActivity.Current;
            if (launcher == null)
            {
                return;
            }

            // PopBackStackImmediate returns false once nothing is left to pop, so this loop
            // empties the whole back stack. The round screen then opens directly above the Play
            // tab.
            while (launcher.SupportFragmentManager.PopBackStackImmediate())
            {
            }

            launcher.OpenScreen(MainActivity.RoundScoringScreen, startingView);
        }

        /// <summary>
        /// Back to the screen under this one.
        /// </summary>
        internal static void Close() => MainActivity.Current?.SupportFragmentManager.PopBackStack();

        /// <summary>
        /// Whether money games may be offered where the device is (the remote wagering regions).
        /// </summary>
        internal static Task<bool> IsWageringAllowedAsync() => WageringUtil.IsWagerOptionEnable(new CancellationTokenSource());

        /// <summary>
        /// Touches views directly, so it must run on the UI thread; LoadAsync wraps each call in
        /// RunOnUi.
        /// </summary>
        public void IsBusy(bool isBusy) => Show(Resource.Id.play_busy, isBusy);

        public void ShowCourseSelectView() => MainActivity.Current?.OpenScreen(CourseSearchScreen, null);

        public void ShowRoundScorecard(IScoresGamesProvider scorecardProvider)
        {
        }

        /// <summary>
        /// Hands the setup screen a new configuration from RoundConfigFactory.
        /// </summary>
        public void ContinueToSetupRoundView() => MainActivity.Current?.OpenScreen(MainActivity.RoundSetupScreen, RoundConfigFactory.Create());

        public void ShowProfileBadge()
        {
        }

        public void HideProfileBadge()
        {
        }

        public void ContinueToActiveRoundView(RoundStartingView startingView) => ShowRound(startingView);

        public void OnNotAuthenticated() => MainActivity.Current?.ShowLoginView();

        public void UpdateUi(List<ViewItem> items)
        {
        }

        public void ContinueToSetupCompetitionView() => MainActivity.Current?.OpenScreen(SetupCompetitionScreen, null);

        /// <summary>
        /// The pools screen name comes from Settings rather than from the constants above.
        /// </summary>
        public void ContinueToWagerView() => MainActivity.Current?.OpenScreen(Settings.PoolsLoginScreen.Name, null);

        public void ShowPermissionAppSettings()
        {
        }

        public void OpenUrl(string url)
        {
        }

        public void ShowLinkHandicapPrompt()
        {
        }

        public void ShowToast()
        {
        }

        public void CloseToast()
        {
        }

        /// <summary>
        /// Shows the active round (signed in, with a round on the phone) and the wager where allowed.
        /// </summary>
        private async Task LoadAsync(View shown)
        {
            RunOnUi(() => IsBusy(true));
            // Null means no round, which hides the resume button. An empty string means a round
            // exists but its course has no name.
            string course = null;
            var wagering = false;
            // When signed out, course stays null and wagering stays false, so both buttons end up
            // hidden.
            if (await Locator.Get<IAuthenticationService>().IsAuthenticated())
            {
                // Course play uses the device's position: the platform asks the golfer for it here.
                await Locator.Get<IDeviceLocationManager>().RequestAuthorization();
                var round = await Locator.Get<IRoundScoringService>().GetRoundGame();
                // For example, a round at a course named "Pines" gives the button "Resume round:
                // Pines", a round with no course name gives the plain text, and no round hides the
                // button.
                course = round == null ? null : round.GolfCourse?.CourseName ?? string.Empty;
                wagering = await IsWageringAllowedAsync();
            }

            RunOnUi(() =>
            {
                // If the view was recreated during the awaits, this result is stale. The newer
                // view's own LoadAsync updates it and clears its busy state.
                if (shown != view)
                {
                    return;
                }

                var resume = view.FindViewById<Button>(Resource.Id.play_resume);
                resume.Text = TextResource.ResumeRound + (string.IsNullOrEmpty(course) ? string.Empty : ": " + course);
                Show(Resource.Id.play_resume, course != null);
                Show(Resource.Id.play_wager, wagering);
                IsBusy(false);
            });
        }

        private async Task ResumeRoundAsync()
        {
            // The starting view is fetched first. Switching to the UI thread is then needed
            // because ShowRound pops and opens fragments.
            var startingView = await RoundStartUtil.GetCoursePlayStartingViewAsync();
            RunOnUi(() => ContinueToActiveRoundView(startingView));
        }

        private void Bind(int id, string text, System.Action tap)
        {
            // Every bound id must exist in the layout, since the button is used without a null
            // check.
            var button = view.FindViewById<Button>(id);
            button.Text = text;
            button.Click += (s, e) => tap();
        }

        private void Show(int id, bool shown)
        {
            // Unlike Bind, this tolerates a missing view or id and then does nothing.
            var found = view?.FindViewById(id);
            if (found != null)
            {
                found.Visibility = shown ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// Lets background continuations, such as those in LoadAsync and ResumeRoundAsync, update
        /// views on the UI thread.
        /// </summary>
        private static void RunOnUi(System.Action action) => ThreadingUtil.RunOnUiThread(action);
    }
}
