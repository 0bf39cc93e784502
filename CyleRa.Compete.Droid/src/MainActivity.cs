using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using CyleRa.Compete.Bootstrapping;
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
        public const string LoginScreen = "login";
        public const string RoundSetupScreen = "round_setup";
        public const string RoundScoringScreen = "round_scoring";
        public const string PasswordRecoveryScreen = "password_recovery";
        public const string AccountCreationScreen = "account_creation";
        public const string PrivacySettingsScreen = "privacy_settings";
        public const string PublicProfileScreen = "public_profile";
        public const string FindFriendsScreen = "find_friends";
        public const string ReservationScreen = "reservation";
        public const string CourseDetailsScreen = "course_details";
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
            ["feature_privacy"] = _ => new global::CyleRa.Compete.Droid.Screens.PrivacySettingsScreen(),
            [AccountCreationScreen] = _ => new global::CyleRa.Compete.Droid.Screens.AccountCreationScreen(),
            [FindFriendsScreen] = _ => new global::CyleRa.Compete.Droid.Screens.FindFriendsScreen(),
            ["feature_findfriends"] = _ => new global::CyleRa.Compete.Droid.Screens.FindFriendsScreen(),
            [PublicProfileScreen] = profileId => new global::CyleRa.Compete.Droid.Screens.PublicProfileScreen((long)profileId),
            [AccountEditScreen] = _ => new global::CyleRa.Compete.Droid.Screens.AccountEditScreen(),
            [PersonalProfileScreen] = _ =>
            {
                // The profile has its own activity: it picks and crops the photo and hosts the edit screens.
                Current?.StartActivity(new Android.Content.Intent(Current, typeof(global::CyleRa.Compete.Droid.Screens.PersonalProfileActivity)));
                return null;
            },
            [ReservationScreen] = reservationId => global::CyleRa.Compete.Droid.Screens.ReservationScreen.For(Convert.ToInt64(reservationId)),
            [FriendsScreen] = reservation => global::CyleRa.Compete.Droid.Screens.FriendsScreen.For(reservation as global::CyleRa.Compete.Droid.Screens.FriendsScreen.Invite),
            ["notifications"] = _ => new global::CyleRa.Compete.Droid.Screens.NotificationsScreen(),
            ["feature_account"] = _ =>
            {
                // Signed out, the Account tab asks for the log-in screen first; signed in it shows the more menu.
                if (!Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().IsUserLoggedIn)
                {
                    Current?.ShowLoginView();
                    return null;
                }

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

            // The round (Screens/Round)

            // Results, sharing and stats (Screens/Results)

            // Account, social, handicap, pools, settings (Screens/Account, Screens/Settings)

            // Developer tools (Screens/Developer)
        };

        /// <summary>
        /// Android's View.NO_ID: a view without an id.
        /// </summary>
        private const int NoId = -1;

        private readonly List<TextView> tabs = new List<TextView>();
        private IList<FeatureItem> featureItems;
        private bool profileBadge;
        private LinearLayout tabBar;
        private TextView screenTitle;
        private TextView invitesBadge;

        /// <summary>
        /// The launcher while it exists, for the services that navigate.
        /// </summary>
        public static MainActivity Current { get; private set; }

        public MainNavigationViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            tabBar = FindViewById<LinearLayout>(Resource.Id.main_tabs);
            screenTitle = FindViewById<TextView>(Resource.Id.main_screen_title);
            invitesBadge = FindViewById<TextView>(Resource.Id.main_invites_badge);
            Current = this;

            Locator.Get<IPlatformNavigationService>().Initialize(this);
            Locator.Get<INavigationService>().Initialize(this);
            ViewModel = new MainNavigationViewModel(this);
            ViewModel.Initialize();
            ViewModel.SelectDefaultFeatureItem();
        }

        protected override void OnDestroy()
        {
            ViewModel?.Dispose();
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
                tabBar.RemoveAllViews();
                tabs.Clear();
                for (var i = 0; i < value.Count; i++)
                {
                    var index = i;
                    var name = value[i].ToString().ToLowerInvariant();
                    var tab = new TextView(this) { Id = Identifier("tab_" + name, "id", NoId), Text = Text("feature_" + name) };
                    tab.Click += (sender, args) => ViewModel.SelectFeatureItemAtIndex(index);
                    tabBar.AddView(tab);
                    tabs.Add(tab);
                }

                ShowProfileBadge();
            }
        }

        public void ActivateMainFeature(FeatureItem feature, int index)
        {
            for (var i = 0; i < tabs.Count; i++)
            {
                tabs[i].Selected = i == index;
            }

            OpenScreen("feature_" + feature.ToString().ToLowerInvariant(), null, false);
        }

        public void ActivateFeature(FeatureItem feature)
        {
            OpenScreen("feature_" + feature.ToString().ToLowerInvariant(), null);
        }

        public void SelectFeatureItem(FeatureItem featureItem)
        {
            ViewModel.SelectFeatureItem(featureItem);
        }

        public void ShowLoginView()
        {
            Locator.Get<IPlatformNavigationService>().IsLoginViewShowing = true;
            var login = new Android.Content.Intent(this, typeof(global::CyleRa.Compete.Droid.Screens.ScreenActivity));
            login.PutExtra(global::CyleRa.Compete.Droid.Screens.ScreenActivity.ScreenExtra, LoginScreen);
            StartActivity(login);
        }

        public Task UpdateProfileBadge(bool show = false)
        {
            profileBadge = show;
            ShowProfileBadge();
            return Task.CompletedTask;
        }

        public void OnInvitationCountRefreshed(int count)
        {
            invitesBadge.Text = count.ToString();
            invitesBadge.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion

        /// <summary>
        /// Home is the default tab with nothing opened over it.
        /// </summary>
        public void OnNavigateToHomeRequested(bool animated)
        {
            while (SupportFragmentManager.BackStackEntryCount > 0 && SupportFragmentManager.PopBackStackImmediate())
            {
            }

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
            screenTitle.Text = Text("screen_" + screen, Text(screen));
            var fragment = Screens.TryGetValue(screen, out var create) ? create(argument) : null;
            if (fragment == null)
            {
                return;
            }

            var transaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.main_content, fragment);
            if (overCurrent)
            {
                transaction.AddToBackStack(screen);
            }

            transaction.Commit();
        }

        private void ShowProfileBadge()
        {
            var account = featureItems?.IndexOf(FeatureItem.Account) ?? -1;
            if (account >= 0)
            {
                tabs[account].Text = Text("feature_account") + (profileBadge ? " \u2022" : string.Empty);
            }
        }

        private int Identifier(string name, string type, int fallback)
        {
            var id = Resources.GetIdentifier(name, type, PackageName);
            return id != 0 ? id : fallback;
        }

        /// <summary>
        /// The string resource of that name, else the fallback (the name itself by default).
        /// </summary>
        private string Text(string name, string fallback = null)
        {
            var id = Identifier(name, "string", 0);
            return id != 0 ? Resources.GetString(id) : fallback ?? name;
        }
    }
}
