/*
 * Runs the app's main screen. MainNavigationViewModel drives it through
 * IMainNavigationViewManager: it sets FeatureItems to build one tab per feature and calls
 * ActivateMainFeature to show that tab's screen. Every screen opens through OpenScreen, which
 * looks the name up in Screens, puts the fragment into main_content and sets the title from string
 * resources. A tab's screen replaces the content with no back-stack entry and is remembered in
 * tabScreen; other screens are pushed on the back stack under their name, and the BackStackChanged
 * handler uses that name to retitle when the user goes back. Launch and later intents are passed
 * to deep links or push notifications through Open.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.DeepLinking.ViewModels;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Common;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid
{
    /// <summary>
    /// The launcher: hosts the main navigation (a tab per main feature) and opens the screens the
    /// features and services ask for.
    /// </summary>
    [Register("cylera/compete/droid/MainActivity")]
    public class MainActivity : AppCompatActivity, IMainNavigationViewManager, INavigationListener
    {
        /// <summary>
        /// Screen names, most of them keys of Screens, that callers pass to OpenScreen. The login
        /// name is also the extra that ShowLoginView passes to ScreenActivity.
        /// </summary>
        public const string LoginScreen = "login";
        public const string RoundSetupScreen = "round_setup";
        public const string RoundScoringScreen = "round_scoring";
        public const string PasswordRecoveryScreen = "password_recovery";
        public const string AccountCreationScreen = "account_creation";
        public const string PrivacySettingsScreen = "privacy_settings";
        /// <summary>
        /// Its factory unboxes the argument with a (long) cast, so callers must pass a boxed long;
        /// an int would throw.
        /// </summary>
        public const string PublicProfileScreen = "public_profile";
        public const string FindFriendsScreen = "find_friends";
        /// <summary>
        /// Its factory uses Convert.ToInt64, so any numeric value or numeric string works, and null
        /// gives 0.
        /// </summary>
        public const string ReservationScreen = "reservation";
        public const string CourseDetailsScreen = "course_details";
        /// <summary>
        /// Its factory takes a boxed long profile id; any other argument is read as a
        /// FriendsScreen.Invite, which may be null.
        /// </summary>
        public const string FriendsScreen = "friends";
        public const string AccountEditScreen = "account_edit";
        public const string PersonalProfileScreen = "personal_profile";

        /// <summary>
        /// The head's screens by name ("feature_play", "login", ...), each made from the argument it
        /// is opened with. This is the seam the Android screens issue fills with the head's concrete
        /// subclasses of the library screens; a name with no screen shows only its title.
        /// </summary>
        public static readonly Dictionary<string, Func<object, Fragment>> Screens = new Dictionary<string, Func<object, Fragment>>
        {
            [LoginScreen] = _ => new global::CyleRa.Compete.Droid.Screens.LoginScreen(),
            [PasswordRecoveryScreen] = _ => new global::CyleRa.Compete.Droid.Screens.PasswordRecoveryScreen(),
            [PrivacySettingsScreen] = _ => new global::CyleRa.Compete.Droid.Screens.PrivacySettingsScreen(),
            [AccountCreationScreen] = _ => new global::CyleRa.Compete.Droid.Screens.AccountCreationScreen(),
            [FindFriendsScreen] = _ => new global::CyleRa.Compete.Droid.Screens.FindFriendsScreen(),
            ["feature_findfriends"] = _ => new global::CyleRa.Compete.Droid.Screens.FindFriendsScreen(),
            [PublicProfileScreen] = profileId => new global::CyleRa.Compete.Droid.Screens.PublicProfileScreen((long)profileId),
            [AccountEditScreen] = _ => new global::CyleRa.Compete.Droid.Screens.AccountEditScreen(),
            [PersonalProfileScreen] = _ =>
            {
                // The profile has its own activity: it picks and crops the photo and hosts the edit screens.
                Current?.StartActivity(new Android.Content.Intent(Current, typeof(global::CyleRa.Compete.Droid.Screens.PersonalProfileActivity)));
                // A registered factory that returns null tells OpenScreen the screen opened
                // elsewhere, so the title and content stay unchanged. If Current is null, nothing
                // opens at all.
                return null;
            },
            [ReservationScreen] = reservationId => global::CyleRa.Compete.Droid.Screens.ReservationScreen.For(Convert.ToInt64(reservationId)),
            [FriendsScreen] = argument => argument is long profileId ? global::CyleRa.Compete.Droid.Screens.FriendsScreen.Of(profileId) : global::CyleRa.Compete.Droid.Screens.FriendsScreen.For(argument as global::CyleRa.Compete.Droid.Screens.FriendsScreen.Invite),
            ["notifications"] = _ => new global::CyleRa.Compete.Droid.Screens.NotificationsScreen(),
            ["feature_account"] = _ =>
            {
                // The more menu; signed out, the log-in screen opens over it first, and the menu shows the golfer once signed in.
                if (!Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().IsUserLoggedIn)
                {
                    // Starts the separate login activity. If Current is null, no login opens but
                    // the menu is still returned.
                    Current?.ShowLoginView();
                }

                // The menu is returned whether or not login was started, so it is already in
                // main_content beneath the login activity.
                return new global::CyleRa.Compete.Droid.Screens.MoreMenuScreen();
            },

            // Competitions (Screens/Competitions)
            ["feature_competitions"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionsScreen(),
            ["feature_mycompetitions"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionsScreen(),
            ["create_competition"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CreateCompetitionScreen(),
            ["competition_search_course"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionSearchCourseScreen(),
            ["create_competition_detail"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CreateCompetitionDetailScreen(),
            ["create_competition_confirm"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.CreateCompetitionConfirmScreen(),
            ["setup_competition"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.SetupCompetitionScreen(),
            ["competition_search"] = place => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionSearchScreen(place as (string Name, double Latitude, double Longitude)?),
            ["location_search"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.LocationSearchScreen(),
            ["competition_details"] = competition => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionDetailsScreen(competition),
            ["edit_competition"] = competitionId => new global::CyleRa.Compete.Droid.Screens.Competitions.EditCompetitionScreen(Convert.ToInt64(competitionId)),
            ["live_leaderboard"] = competition => new global::CyleRa.Compete.Droid.Screens.Competitions.LiveLeaderboardScreen(competition),
            ["close_competition"] = competitionId => new global::CyleRa.Compete.Droid.Screens.Competitions.CloseCompetitionScreen(Convert.ToInt64(competitionId)),
            ["competition_invite_list"] = competition => new global::CyleRa.Compete.Droid.Screens.Competitions.CompetitionInviteListScreen(((string, bool, bool, long, int))competition),
            ["invite_friends"] = division => new global::CyleRa.Compete.Droid.Screens.Competitions.InviteFriendsScreen(((long, int))division),
            ["feature_invites"] = _ => new global::CyleRa.Compete.Droid.Screens.Competitions.InvitationScreen(),

            // Course-play setup (Screens/CoursePlay)
            ["feature_play"] = _ => new global::CyleRa.Compete.Droid.Screens.CoursePlay.CoursePlayLandingScreen(),
            ["course_search"] = _ => new global::CyleRa.Compete.Droid.Screens.CoursePlay.CourseSearchScreen(),
            [RoundSetupScreen] = setup => new global::CyleRa.Compete.Droid.Screens.CoursePlay.RoundSetupScreen(setup),
            ["select_side_games"] = roundStarted => new global::CyleRa.Compete.Droid.Screens.CoursePlay.SelectSideGamesScreen(roundStarted),
            ["select_side_game_detail"] = _ => new global::CyleRa.Compete.Droid.Screens.CoursePlay.SelectSideGameDetailScreen(),
            ["side_game_detail_challenge"] = editing => new global::CyleRa.Compete.Droid.Screens.CoursePlay.SideGameDetailChallengeScreen(editing is true),
            ["select_challenges"] = _ => new global::CyleRa.Compete.Droid.Screens.CoursePlay.SelectChallengesScreen(),
            ["create_side_game_challenge"] = _ => new global::CyleRa.Compete.Droid.Screens.CoursePlay.CreateSideGameChallengeScreen(),

            // The round (Screens/Round)
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScoringScreen.Name] = startingView => new global::CyleRa.Compete.Droid.Screens.Round.RoundScoringScreen(startingView as global::CyleRa.Compete.Services.AppSettings.Model.RoundStartingView? ?? default),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScoringInputScreen.Name] = request => new global::CyleRa.Compete.Droid.Screens.Round.RoundScoringInputScreen((global::CyleRa.Compete.Droid.Screens.Round.RoundScoringInputScreen.Request)request),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardScoreInputScreen.Name] = provider => new global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardScoreInputScreen(false, provider as global::CyleRa.Compete.Services.CoursePlay.Interfaces.IRoundScorecardProvider),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardScoreInputScreen.QuickName] = provider => new global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardScoreInputScreen(true, provider as global::CyleRa.Compete.Services.CoursePlay.Interfaces.IRoundScorecardProvider),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardPlayerScreen.Name] = player => new global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardPlayerScreen(global::CyleRa.Compete.Droid.Screens.Round.RoundScorecardPlayerScreen.From(player)),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundScoringSettingsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Round.RoundScoringSettingsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Round.ManageRoundGolfersScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Round.ManageRoundGolfersScreen(),
            [global::CyleRa.Compete.Droid.Screens.Round.RoundUpdateGolferScreen.Name] = golfer => new global::CyleRa.Compete.Droid.Screens.Round.RoundUpdateGolferScreen((global::CyleRa.Compete.CoursePlay.Models.RoundGolferItem)golfer),
            [global::CyleRa.Compete.Droid.Screens.Round.EditGolferDetailsScreen.Name] = request => new global::CyleRa.Compete.Droid.Screens.Round.EditGolferDetailsScreen((global::CyleRa.Compete.Droid.Screens.Round.EditGolferDetailsScreen.Request)request),
            [global::CyleRa.Compete.Droid.Screens.Round.ChangeGroupScreen.Name] = request => new global::CyleRa.Compete.Droid.Screens.Round.ChangeGroupScreen((global::CyleRa.Compete.Droid.Screens.Round.ChangeGroupScreen.Request)request),
            [global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen.GroupName] = request => new global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen((global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen.GroupRequest)request),
            [global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen.CompInvitesName] = ids => new global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen(global::CyleRa.Compete.Droid.Screens.Round.FriendListScreen.CompInvitesRequest.From(ids)),

            // Results, sharing and stats (Screens/Results)
            [global::CyleRa.Compete.Droid.Screens.Results.RoundScorecardConfirmationScreen.Name] = outingRound => new global::CyleRa.Compete.Droid.Screens.Results.RoundScorecardConfirmationScreen((global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail)outingRound),
            [global::CyleRa.Compete.Droid.Screens.Results.LinkHandicapPostScoreScreen.Name] = request => new global::CyleRa.Compete.Droid.Screens.Results.LinkHandicapPostScoreScreen((global::CyleRa.Compete.Droid.Screens.Results.LinkHandicapPostScoreScreen.Request)request),
            [global::CyleRa.Compete.Droid.Screens.Results.ShareRoundScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Results.ShareRoundScreen(),
            [global::CyleRa.Compete.Droid.Screens.Results.ScoresGamesScreen.Name] = ids => new global::CyleRa.Compete.Droid.Screens.Results.ScoresGamesScreen(ids as int[]),
            [global::CyleRa.Compete.Droid.Screens.Results.PastScoresGamesScreen.Name] = ids => new global::CyleRa.Compete.Droid.Screens.Results.PastScoresGamesScreen((int[])ids),
            [global::CyleRa.Compete.Droid.Screens.Results.GamesLeaderboardScreen.Name] = source => new global::CyleRa.Compete.Droid.Screens.Results.GamesLeaderboardScreen((global::CyleRa.Compete.Droid.Screens.Results.GamesLeaderboardScreen.Source)source),
            [global::CyleRa.Compete.Droid.Screens.Results.PendingResultsScreen.Name] = source => new global::CyleRa.Compete.Droid.Screens.Results.PendingResultsScreen((global::CyleRa.Compete.Droid.Screens.Results.PendingResultsScreen.Source)source),
            [global::CyleRa.Compete.Droid.Screens.Results.PayoutsScreen.Name] = source => new global::CyleRa.Compete.Droid.Screens.Results.PayoutsScreen((global::CyleRa.Compete.Droid.Screens.Results.PendingResultsScreen.Source)source),
            [global::CyleRa.Compete.Droid.Screens.Results.RoundSummarySetupScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Results.RoundSummarySetupScreen(),
            [global::CyleRa.Compete.Droid.Screens.Results.CoursePlayStatsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Results.CoursePlayStatsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Results.RoundHistoryScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Results.RoundHistoryScreen(),

            // Account, social, handicap, pools, settings (Screens/Account, Screens/Settings)
            [global::CyleRa.Compete.Droid.Screens.Account.GolfIDAuthScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Account.GolfIDAuthScreen(),
            [global::CyleRa.Compete.Droid.Screens.Account.SuggestedFriendsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Account.SuggestedFriendsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Account.ActivityFeedScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Account.ActivityFeedScreen(),
            [global::CyleRa.Compete.Droid.Screens.Account.NotificationFeedScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Account.NotificationFeedScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.LinkHandicapInitScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.LinkHandicapInitScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.LinkedHandicapHomeScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.LinkedHandicapHomeScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.ConnectedAccountsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.ConnectedAccountsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.PoolsLoginScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.PoolsLoginScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.PoolsWebViewScreen.Name] = page => new global::CyleRa.Compete.Droid.Screens.Settings.PoolsWebViewScreen((global::CyleRa.Compete.Droid.Screens.Settings.PoolsWebViewScreen.Page)page),
            [global::CyleRa.Compete.Droid.Screens.Settings.WebViewScreen.Name] = url => new global::CyleRa.Compete.Droid.Screens.Settings.WebViewScreen((string)url),
            [global::CyleRa.Compete.Droid.Screens.Settings.AppIntroScreen.GpsName] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.AppIntroScreen(false),
            [global::CyleRa.Compete.Droid.Screens.Settings.AppIntroScreen.NotificationsName] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.AppIntroScreen(true),
            [global::CyleRa.Compete.Droid.Screens.Settings.GeneralSettingsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.GeneralSettingsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.ReviewAppScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.ReviewAppScreen(),
            // The more menu's Privacy item (and the account-settings link) is the settings list, whose
            // Social Preferences row opens 028's privacy settings.
            ["feature_privacy"] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.GeneralSettingsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.AboutScreen.Name] = items => new global::CyleRa.Compete.Droid.Screens.Settings.AboutScreen(items as IList<global::CyleRa.Compete.Base.Models.ViewItem>),
            [global::CyleRa.Compete.Droid.Screens.Settings.HandicapRevisionsScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.HandicapRevisionsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Settings.GolferLookupScreen.Name] = _ => new global::CyleRa.Compete.Droid.Screens.Settings.GolferLookupScreen(),

            // Developer tools (Screens/Developer)
            ["feature_developermode"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DeveloperModeScreen(),
            ["feature_qatoggles"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.QATogglesScreen(),
            ["feature_devicelogs"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DeviceLogsScreen(),
            ["feature_simulatedcrash"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.SimulatedCrashScreen(),
            ["feature_datarecording"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DataRecordingScreen(),
            [global::CyleRa.Compete.Droid.Screens.Developer.DataRecordingScreen.SavedDataRecordsScreen] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.SavedDataRecordsScreen(),
            [global::CyleRa.Compete.Droid.Screens.Developer.SavedDataRecordsScreen.SavedDataRecordDetailScreen] = record => new global::CyleRa.Compete.Droid.Screens.Developer.SavedDataRecordDetailScreen((global::CyleRa.Compete.DataRecording.Models.DataRecord)record),
            ["feature_golfswingtester"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.GolfSwingTesterScreen(),
            ["feature_debug"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.GpsLogReaderScreen(),
            ["feature_deeplinktesting"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DeepLinkTestingScreen(),
            ["feature_analyticslogs"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DeveloperLogScreen(((AnalyticsService)Locator.Get<global::CyleRa.Compete.Services.Analytics.Interfaces.IAnalyticsService>()).Reported),
            ["feature_networklog"] = _ => new global::CyleRa.Compete.Droid.Screens.Developer.DeveloperLogScreen(Locator.Get<global::CyleRa.Compete.Services.CyleRaAPI.GnTokenMessageHandler>().Calls),
        };

        /// <summary>
        /// Android's View.NO_ID: a view without an id.
        /// </summary>
        private const int NoId = -1;

        /// <summary>
        /// One TextView per feature item, in the same order, so a feature's index in featureItems
        /// is also its tab's index here.
        /// </summary>
        private readonly List<TextView> tabs = new List<TextView>();
        /// <summary>
        /// The list the view model last set. It is null until then, which ShowProfileBadge allows
        /// for.
        /// </summary>
        private IList<FeatureItem> featureItems;
        /// <summary>
        /// Kept so the badge returns when FeatureItems rebuilds the tabs.
        /// </summary>
        private bool profileBadge;
        /// <summary>
        /// Found in OnCreate; the FeatureItems setter fills it with tabs.
        /// </summary>
        private LinearLayout tabBar;
        /// <summary>
        /// Retitled by OpenScreen and by the back-stack handler.
        /// </summary>
        private TextView screenTitle;
        /// <summary>
        /// Visible only while the invitation count is above zero.
        /// </summary>
        private TextView invitesBadge;
        /// <summary>
        /// Created after the view model, and disposed before it in OnDestroy.
        /// </summary>
        private DeepLinkViewModel deepLinks;
        /// <summary>
        /// The name of the last screen opened as a tab's own screen. When the back stack empties,
        /// the title goes back to this name.
        /// </summary>
        private string tabScreen;

        /// <summary>
        /// The launcher while it exists, for the services that navigate.
        /// </summary>
        public static MainActivity Current { get; private set; }

        /// <summary>
        /// Created in OnCreate with this activity as its view manager, and disposed in OnDestroy.
        /// </summary>
        public MainNavigationViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The views are found before the view model is created, because the members it calls
            // (FeatureItems and the badges) use them.
            SetContentView(Resource.Layout.activity_main);
            tabBar = FindViewById<LinearLayout>(Resource.Id.main_tabs);
            screenTitle = FindViewById<TextView>(Resource.Id.main_screen_title);
            invitesBadge = FindViewById<TextView>(Resource.Id.main_invites_badge);
            // Set before the view model starts, because screen factories such as feature_account
            // reach the activity through Current.
            Current = this;
            // Back shows the title of the screen it returns to.
            SupportFragmentManager.BackStackChanged += (sender, args) => screenTitle.Text = TitleOf(SupportFragmentManager.BackStackEntryCount > 0
                ? SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1).Name
                : tabScreen);

            // Both navigation services receive this activity before anything here can navigate.
            Locator.Get<IPlatformNavigationService>().Initialize(this);
            Locator.Get<INavigationService>().Initialize(this);
            // The view model is constructed, initialized and given its default tab before the deep
            // links are set up, so a tab's screen is already in place.
            ViewModel = new MainNavigationViewModel(this);
            ViewModel.Initialize();
            ViewModel.SelectDefaultFeatureItem();
            deepLinks = new DeepLinkViewModel(new DeepLinkViewManager(), Locator.Get<IDeepLinkService>(), this);
            // Runs last, so a link or notification that launched the app opens over the default
            // tab's screen.
            Open(Intent);
        }

        /// <summary>
        /// The launcher runs once (singleTask): a later app link or tapped notification comes here.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replaces the stored intent, so later reads of Intent see this one instead of the
            // launch intent.
            Intent = intent;
            Open(intent);
        }

        protected override void OnDestroy()
        {
            // Null-checked because OnCreate may not have reached these assignments.
            deepLinks?.Dispose();
            ViewModel?.Dispose();
            // Cleared only if it still refers to this activity, so a newer launcher that has
            // already set Current keeps it.
            if (Current == this)
            {
                Current = null;
            }

            base.OnDestroy();
        }

        #region IMainNavigationViewManager

        public IList<FeatureItem> FeatureItems
        {
            get => featureItems;
            set
            {
                featureItems = value;
                // Every set rebuilds the tab bar from scratch.
                tabBar.RemoveAllViews();
                tabs.Clear();
                for (var i = 0; i < value.Count; i++)
                {
                    // A copy is made on each pass and the click lambda captures it; capturing i
                    // would give every tab the final value of i.
                    var index = i;
                    // For example, FeatureItem.Play gives "play". The tab then takes the tab_play
                    // id resource (NoId if none) and the feature_play string, or the literal
                    // "feature_play" if that string is missing.
                    var name = value[i].ToString().ToLowerInvariant();
                    var tab = new TextView(this) { Id = Identifier("tab_" + name, "id", NoId), Text = Text("feature_" + name) };
                    // A click only tells the view model the index; the view model decides what to
                    // activate.
                    tab.Click += (sender, args) => ViewModel.SelectFeatureItemAtIndex(index);
                    tabBar.AddView(tab);
                    tabs.Add(tab);
                }

                // New tabs carry plain text, so the badge is applied again.
                ShowProfileBadge();
            }
        }

        public void ActivateMainFeature(FeatureItem feature, int index)
        {
            for (var i = 0; i < tabs.Count; i++)
            {
                // Only the tab at index is marked selected; with an index out of range, none is.
                tabs[i].Selected = i == index;
            }

            // overCurrent is false, so the screen replaces the content with no back-stack entry
            // and becomes tabScreen. Play, for example, opens "feature_play". Back-stack entries
            // already present are not popped here.
            OpenScreen("feature_" + feature.ToString().ToLowerInvariant(), null, false);
        }

        public void ActivateFeature(FeatureItem feature)
        {
            // Opened over the current screen, so back returns to it.
            OpenScreen("feature_" + feature.ToString().ToLowerInvariant(), null);
        }

        public void SelectFeatureItem(FeatureItem featureItem)
        {
            ViewModel.SelectFeatureItem(featureItem);
        }

        public void ShowLoginView()
        {
            // The flag is set on the platform navigation service before the login activity starts.
            Locator.Get<IPlatformNavigationService>().IsLoginViewShowing = true;
            // Login runs in its own ScreenActivity, which is told the screen through the
            // ScreenExtra extra, and not in main_content.
            var login = new Android.Content.Intent(this, typeof(global::CyleRa.Compete.Droid.Screens.ScreenActivity));
            login.PutExtra(global::CyleRa.Compete.Droid.Screens.ScreenActivity.ScreenExtra, LoginScreen);
            StartActivity(login);
        }

        public Task UpdateProfileBadge(bool show = false)
        {
            // Remembered for later tab rebuilds. The work is synchronous, so an already completed
            // task is returned.
            profileBadge = show;
            ShowProfileBadge();
            return Task.CompletedTask;
        }

        public void OnInvitationCountRefreshed(int count)
        {
            invitesBadge.Text = count.ToString();
            // For example, a count of 3 shows "3"; 0 or a negative count hides the badge.
            invitesBadge.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion

        /// <summary>
        /// Home is the default tab with nothing opened over it.
        /// </summary>
        public void OnNavigateToHomeRequested(bool animated)
        {
            // Pops one entry at a time until the stack is empty. A pop that returns false ends the
            // loop, so the loop cannot spin.
            while (SupportFragmentManager.BackStackEntryCount > 0 && SupportFragmentManager.PopBackStackImmediate())
            {
            }

            // Afterwards the default tab is selected again through the view model.
            ViewModel.SelectDefaultFeatureItem();
        }

        public void NavigateToPlayTab()
        {
            ViewModel.SelectFeatureItem(FeatureItem.Play);
        }

        /// <summary>
        /// Shows the named screen in the content area, over the tab's screen (back returns) unless
        /// it is a tab's own screen.
        /// </summary>
        public void OpenScreen(string screen, object argument, bool overCurrent = true)
        {
            // A known name calls its factory with the argument; an unknown name leaves both create
            // and fragment null.
            var fragment = Screens.TryGetValue(screen, out var create) ? create(argument) : null;
            // Only a registered factory that returned null reaches this point, for example
            // personal_profile after it starts its activity.
            if (create != null && fragment == null)
            {
                // It opened in an activity of its own.
                return;
            }

            // Screens opened over the current one leave tabScreen unchanged, so when back empties
            // the stack the title returns to the tab.
            tabScreen = overCurrent ? tabScreen : screen;
            // Set before the fragment check, so a name without a factory still changes the title.
            screenTitle.Text = TitleOf(screen);
            // No factory means no fragment: the content and back stack stay as they were.
            if (fragment == null)
            {
                return;
            }

            // Replace swaps whatever fragment is in main_content for the new one.
            var transaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.main_content, fragment);
            if (overCurrent)
            {
                // The entry is named after the screen, and the BackStackChanged handler reads that
                // name to set the title after back.
                transaction.AddToBackStack(screen);
            }

            // Commit schedules the transaction instead of running it immediately.
            transaction.Commit();
        }

        /// <summary>
        /// An app link (a VIEW intent's URI) opens what it names; a tapped notification's intent carries its data
        /// in the extras.
        /// </summary>
        private static void Open(Intent intent)
        {
            // An app link needs both the VIEW action and a URI. A null intent skips both branches.
            if (intent?.Action == Intent.ActionView && intent.Data != null)
            {
                DeepLinkUtil.TryOpenUrl(intent.Data.ToString());
            }
            else if (intent?.Extras != null)
            {
                // Otherwise, an intent with any extras at all is handed to the notification
                // handler.
                PushMessagingService.OpenNotification(intent.Extras);
            }
        }

        private void ShowProfileBadge()
        {
            // The index of the Account tab, or -1 when no items are set or none of them is
            // Account.
            var account = featureItems?.IndexOf(FeatureItem.Account) ?? -1;
            if (account >= 0)
            {
                // With the badge on, the tab shows the feature_account text followed by a space
                // and a bullet; with it off, just the text.
                tabs[account].Text = Text("feature_account") + (profileBadge ? " \u2022" : string.Empty);
            }
        }

        /// <summary>
        /// A screen's title: its screen_ string, else the string of its name, else the name.
        /// </summary>
        private string TitleOf(string screen) => Text("screen_" + screen, Text(screen));

        private int Identifier(string name, string type, int fallback)
        {
            // GetIdentifier returns 0 for a missing resource, and that 0 is replaced by fallback.
            var id = Resources.GetIdentifier(name, type, PackageName);
            return id != 0 ? id : fallback;
        }

        /// <summary>
        /// The string resource of that name, else the fallback (the name itself by default).
        /// </summary>
        private string Text(string name, string fallback = null)
        {
            // A fallback of 0 is what marks the string resource as missing.
            var id = Identifier(name, "string", 0);
            // For example, TitleOf("round_setup") tries screen_round_setup, then round_setup, and
            // otherwise returns "round_setup" unchanged.
            return id != 0 ? Resources.GetString(id) : fallback ?? name;
        }
    }
}
