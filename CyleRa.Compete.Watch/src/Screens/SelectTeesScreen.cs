/*
 * Watch screen listing the chosen course's tees through a SelectTeesViewModel built from the auth
 * service, the round service, the course-play data container and the course API service. On each
 * OnTeeItemsUpdated the rows are rebuilt on the UI thread, and each row passes its tap to its own
 * tee item. The view model then either moves on to hole selection, continues to a round already in
 * progress, or returns to Home when nobody is signed in.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The chosen course's tees for the golfer (SelectTeesViewModel), a row each; a tapped row picks
    /// the tee.
    /// </summary>
    public class SelectTeesScreen : Fragment, ISelectTeesViewManager
    {
        private SelectTeesViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_select_tees, container, false);
            viewModel = new SelectTeesViewModel(this, Locator.Get<IWatchAuthService>(), Locator.Get<IWatchRoundService>(), Locator.Get<ICoursePlayDataContainer>(), Locator.Get<IGolfCoursesService>());
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void OnTeeItemsUpdated()
        {
            Activity?.RunOnUiThread(() =>
            {
                // The layout root is the row container, so it must be a LinearLayout.
                var rows = (LinearLayout)view;
                // Rows are rebuilt from scratch, so no stale tee remains after an update.
                rows.RemoveAllViews();
                foreach (var tee in viewModel.TeeItems)
                {
                    // Every row shares the id watch_tee_row and shows the tee's SelectionText.
                    var row = new TextView(view.Context) { Id = Resource.Id.watch_tee_row, Text = tee.SelectionText };
                    row.Click += (s, e) => tee.Click();
                    rows.AddView(row);
                }
            });
        }

        /// <summary>
        /// After a tee is picked, the next setup step is choosing the starting hole.
        /// </summary>
        public void OnTeeItemSelected() => WatchActivity.Current?.OpenScreen(this, WatchActivity.SelectHole);

        public void OnContinueToActiveRound() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.Round, true);

        /// <summary>
        /// Without a signed-in golfer, navigation goes to Home through OpenFromFirst.
        /// </summary>
        public void OnNotAuthenticated() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.Home, false);

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);
    }
}
