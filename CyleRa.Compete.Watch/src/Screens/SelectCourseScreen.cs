/*
 * Watch screen listing nearby courses through a SelectCourseViewModel built from the round
 * service, the location manager, the course-play data container and the course API service. The
 * view model reports results or an empty search, and the screen redraws the rows or shows the
 * empty label on the UI thread. A tapped row goes to its course item. The view model then either
 * moves on to tee selection or continues to a round already in progress.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The courses near the watch (SelectCourseViewModel), a row each; a tapped row picks the course.
    /// </summary>
    public class SelectCourseScreen : Fragment, ISelectCourseViewManager
    {
        private SelectCourseViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_select_course, container, false);
            viewModel = new SelectCourseViewModel(this, Locator.Get<IWatchRoundService>(), Locator.Get<IDeviceLocationManager>(), Locator.Get<ICoursePlayDataContainer>(), Locator.Get<IGolfCoursesService>());
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void OnCourseSearchResultsUpdated()
        {
            Activity?.RunOnUiThread(() =>
            {
                // The rows sit in a child container next to the empty-results label, not in the
                // layout root.
                var rows = view.FindViewById<LinearLayout>(Resource.Id.watch_course_rows);
                rows.RemoveAllViews();
                foreach (var course in viewModel.CourseResults)
                {
                    // Every row shares the id watch_course_row and shows only the course name.
                    var row = new TextView(view.Context) { Id = Resource.Id.watch_course_row, Text = course.Name };
                    // Each row's tap goes to its own course item, which informs the view model.
                    row.Click += (s, e) => course.Click();
                    rows.AddView(row);
                }

                // Hidden after every non-empty update, so an earlier empty state does not stay
                // visible.
                view.FindViewById(Resource.Id.watch_course_empty).Visibility = ViewStates.Gone;
            });
        }

        public void OnCourseSearchResultsEmpty()
        {
            Activity?.RunOnUiThread(() =>
            {
                // Old rows are cleared, so the empty label never appears under stale results.
                view.FindViewById<LinearLayout>(Resource.Id.watch_course_rows).RemoveAllViews();
                view.FindViewById(Resource.Id.watch_course_empty).Visibility = ViewStates.Visible;
            });
        }

        /// <summary>
        /// The item argument is not used here; only the screen changes, to tee selection.
        /// </summary>
        public void OnCourseSearchItemSelected(CourseItem item) => WatchActivity.Current?.OpenScreen(this, WatchActivity.SelectTees);

        /// <summary>
        /// Goes straight to the round through OpenFromFirst instead of stacking another screen.
        /// </summary>
        public void OnContinueToActiveRound() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.Round, true);

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);

        /// <summary>
        /// Does nothing on this screen.
        /// </summary>
        public void SetupLinkedHandicapKey(bool linkedHandicapEnabled)
        {
        }
    }
}
