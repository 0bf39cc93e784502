/*
 * Watch screen listing the active round's leaderboard through a RoundLeaderboardViewModel built
 * from the round game manager and the competition service. The view model is activated on view
 * creation and deactivated on destruction. OnLeaderboardItemsUpdated redraws one text row per
 * golfer on the UI thread.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The active round's competition leaderboard (RoundLeaderboardViewModel), a row per golfer;
    /// a round with no competition gets the view model's alert instead.
    /// </summary>
    public class RoundLeaderboardScreen : Fragment, IRoundLeaderboardViewManager
    {
        private RoundLeaderboardViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_round_leaderboard, container, false);
            viewModel = new RoundLeaderboardViewModel(this, Locator.Get<IWatchRoundGameManager>(), Locator.Get<IWatchCompetitionService>());
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void OnLeaderboardItemsUpdated()
        {
            Activity?.RunOnUiThread(() =>
            {
                // The inflated layout's root is itself the row container, so this cast requires
                // that root to be a LinearLayout.
                var rows = (LinearLayout)view;
                // Rows are rebuilt from scratch on every update, so a shorter list leaves no stale
                // rows behind.
                rows.RemoveAllViews();
                foreach (var golfer in viewModel.LeaderboardItems)
                {
                    // Every row shares the id watch_board_row. The text is position label, short
                    // name, score and Thru value, separated by spaces.
                    rows.AddView(new TextView(view.Context) { Id = Resource.Id.watch_board_row, Text = $"{golfer.PositionLabel} {golfer.ShortName} {golfer.Score} {golfer.Thru}" });
                }
            });
        }

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);
    }
}
