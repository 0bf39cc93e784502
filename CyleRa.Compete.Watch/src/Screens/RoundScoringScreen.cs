/*
 * Watch screen for the round in play, driven directly by the shared round game manager instead of
 * a view model. OnCreateView wires the scorecard and leaderboard buttons, subscribes to the
 * manager's loaded and hole-changed events, and starts a background load. OnDestroyView
 * unsubscribes. Each event updates one label on the UI thread.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The active round (the watch's IRoundScoringViewManager, which no view model takes): the
    /// round's course and hole as the watch's round manager holds them, and the ways to the
    /// scorecard and the leaderboard.
    /// </summary>
    public class RoundScoringScreen : Fragment, IRoundScoringViewManager
    {
        private IWatchRoundGameManager game;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_round, container, false);
            // The shared instance registered in the Locator, which outlives this fragment.
            game = Locator.Get<IWatchRoundGameManager>();
            view.FindViewById(Resource.Id.watch_round_scorecard).Click += (s, e) => ShowRoundScorecard();
            view.FindViewById(Resource.Id.watch_round_leaderboard).Click += (s, e) => ShowLeaderboard();
            // Subscribed before the load starts, so a load that finishes quickly still reaches
            // this screen.
            game.RoundGameLoaded += OnRoundGameLoaded;
            game.SelectedHoleChanged += OnHoleUpdated;
            // Runs on the thread pool and is not awaited. Its result reaches the screen only
            // through the RoundGameLoaded event.
            _ = Task.Run(() => game.LoadRoundDataIfNeededAsync());
            return view;
        }

        public override void OnDestroyView()
        {
            // Must mirror the subscriptions in OnCreateView. Otherwise the long-lived manager
            // would hold this fragment and call into a destroyed view.
            game.RoundGameLoaded -= OnRoundGameLoaded;
            game.SelectedHoleChanged -= OnHoleUpdated;
            base.OnDestroyView();
        }

        /// <summary>
        /// These event adapters drop the arguments and call the public view-manager methods.
        /// </summary>
        private void OnRoundGameLoaded(object sender, EventArgs e) => OnRoundGameLoaded();

        private void OnHoleUpdated(object sender, EventArgs e) => OnHoleUpdated();

        public void OnRoundGameLoaded()
        {
            // A game or course not yet loaded yields null text, which clears the label.
            Activity?.RunOnUiThread(() => view.FindViewById<TextView>(Resource.Id.watch_round_course).Text = game.WatchRoundGame?.GolfCourse?.CourseName);
        }

        public void OnHoleUpdated()
        {
            // For example, with the watch_hole string "Hole" and SelectedHole 7, the label reads
            // "Hole 7".
            Activity?.RunOnUiThread(() => view.FindViewById<TextView>(Resource.Id.watch_round_hole).Text = GetString(Resource.String.watch_hole) + " " + game.SelectedHole);
        }

        public void ShowLeaderboard() => WatchActivity.Current?.OpenScreen(this, WatchActivity.RoundLeaderboard);

        public void ShowRoundScorecard() => WatchActivity.Current?.OpenScreen(this, WatchActivity.RoundScorecard);

        /// <summary>
        /// Goes back one screen through WatchActivity.Back instead of reopening from the first
        /// screen.
        /// </summary>
        public void CloseView() => WatchActivity.Current?.Back(this);

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);

        /// <summary>
        /// This and the following callbacks do nothing on this screen.
        /// </summary>
        public void ShowExplainerOverlay()
        {
        }

        public void OnGpsUpdated()
        {
        }

        public void OnScoreUpdated()
        {
        }

        public void ShowScoreUpdateView()
        {
        }
    }
}
