/*
 * Last step of round setup on the watch: a SelectHoleViewModel built from the round service and
 * the course-play data container. Tapping hole 1 or hole 10 selects that starting hole and starts
 * the round. When the view model calls OnContinueToActiveRound, the round screen opens from the
 * first screen.
 */
using Android.OS;
using Android.Views;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The starting hole (SelectHoleViewModel): a tap on hole 1 or 10 starts the round on the phone
    /// and continues to it.
    /// </summary>
    public class SelectHoleScreen : Fragment, ISelectHoleViewManager
    {
        private SelectHoleViewModel viewModel;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is local because no callback redraws it after creation.
            var view = inflater.Inflate(Resource.Layout.screen_watch_select_hole, container, false);
            viewModel = new SelectHoleViewModel(this, Locator.Get<IWatchRoundService>(), Locator.Get<ICoursePlayDataContainer>());
            // Selection comes first, so StartRound runs with the chosen starting hole.
            view.FindViewById(Resource.Id.watch_hole_1).Click += (s, e) =>
            {
                viewModel.SelectHole1();
                viewModel.StartRound();
            };
            view.FindViewById(Resource.Id.watch_hole_10).Click += (s, e) =>
            {
                viewModel.SelectHole10();
                viewModel.StartRound();
            };
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void OnContinueToActiveRound() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.Round, true);

        /// <summary>
        /// Shows or hides the busy state through the current WatchActivity.
        /// </summary>
        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);
    }
}
