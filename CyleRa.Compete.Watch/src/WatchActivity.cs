using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Watch.Screens;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch
{
    /// <summary>
    /// The watch's launcher: shows Home first and then the screens the watch's view models lead
    /// to, one at a time under the open screen's title.
    /// </summary>
    [Register("cylera/compete/watch/WatchActivity")]
    public class WatchActivity : AppCompatActivity
    {
        public const string Home = "watch_home";
        public const string QuickPlay = "watch_quick_play";
        public const string SelectCourse = "watch_select_course";
        public const string SelectTees = "watch_select_tees";
        public const string SelectHole = "watch_select_hole";
        public const string Round = "watch_round";
        public const string RoundScorecard = "watch_round_scorecard";
        public const string RoundScoringInput = "watch_round_scoring_input";
        public const string RoundLeaderboard = "watch_round_leaderboard";

        /// <summary>
        /// The watch's screens by name.
        /// </summary>
        public static readonly Dictionary<string, Func<Fragment>> Screens = new Dictionary<string, Func<Fragment>>
        {
            [Home] = () => new HomeScreen(),
            [QuickPlay] = () => new QuickPlayScreen(),
            [SelectCourse] = () => new SelectCourseScreen(),
            [SelectTees] = () => new SelectTeesScreen(),
            [SelectHole] = () => new SelectHoleScreen(),
            [Round] = () => new RoundScoringScreen(),
            [RoundScorecard] = () => new RoundScorecardScreen(),
            [RoundScoringInput] = () => new RoundScoringInputScreen(),
            [RoundLeaderboard] = () => new RoundLeaderboardScreen(),
        };

        private TextView screenTitle;
        private View busy;

        /// <summary>
        /// The launcher while it exists, for the screens and the alerts.
        /// </summary>
        public static WatchActivity Current { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_watch);
            screenTitle = FindViewById<TextView>(Resource.Id.watch_screen_title);
            busy = FindViewById(Resource.Id.watch_busy);
            Current = this;

            // The watch asks for its location once, at start, for the courses near it.
            _ = Locator.Get<IDeviceLocationManager>().RequestAuthorization();
            OpenScreen(null, Home, false);
        }

        protected override void OnDestroy()
        {
            if (Current == this)
            {
                Current = null;
            }

            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            ShowTitle();
        }

        /// <summary>
        /// Shows the named screen over the open one (back returns to it), or in its place. A screen
        /// no longer on screen opens nothing: its view model may still be answering.
        /// </summary>
        public void OpenScreen(Fragment from, string screen, bool overCurrent = true)
        {
            RunOnUiThread(() =>
            {
                if (from != null && !from.IsResumed)
                {
                    return;
                }

                var transaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.watch_content, Screens[screen](), screen);
                if (overCurrent)
                {
                    transaction.AddToBackStack(screen);
                }

                transaction.Commit();
                ShowTitle();
            });
        }

        /// <summary>
        /// Takes every screen off the first one, then shows the named screen over it, or in its place.
        /// </summary>
        public void OpenFromFirst(Fragment from, string screen, bool overFirst)
        {
            RunOnUiThread(() =>
            {
                if (!from.IsResumed)
                {
                    return;
                }

                while (SupportFragmentManager.PopBackStackImmediate())
                {
                }

                OpenScreen(null, screen, overFirst);
            });
        }

        /// <summary>
        /// Back from the screen to the one under it.
        /// </summary>
        public void Back(Fragment from)
        {
            RunOnUiThread(() =>
            {
                if (from.IsResumed && SupportFragmentManager.PopBackStackImmediate())
                {
                    ShowTitle();
                }
            });
        }

        public void ShowBusy(bool isBusy)
        {
            RunOnUiThread(() => busy.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);
        }

        private void ShowTitle()
        {
            var screen = SupportFragmentManager.FindFragmentById(Resource.Id.watch_content)?.Tag;
            var id = Resources.GetIdentifier("screen_" + screen, "string", PackageName);
            screenTitle.Text = id != 0 ? Resources.GetString(id) : string.Empty;
        }
    }
}
