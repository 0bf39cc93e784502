using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// Course search (006's CourseSearchViewModel): the courses nearest the device, or those whose name
    /// matches what is typed (three letters or more); a tapped course becomes the round setup's course
    /// and the screen closes.
    /// </summary>
    public class CourseSearchScreen : Fragment, ICourseSearchViewManager
    {
        private CourseSearchViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_course_search, container, false);
            viewModel = new CourseSearchViewModel(this, Locator.Get<IDeviceLocationManager>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IRoundSetupService>());
            var search = view.FindViewById<EditText>(Resource.Id.play_search_text);
            search.Hint = TextResource.CourseSearchPlaceholder;
            search.TextChanged += (s, e) => viewModel.PerformSearch(search.Text);
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void IsBusy(bool isBusy) => view.FindViewById(Resource.Id.play_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;

        public void OnCourseSearchResultsEmpty()
        {
            ShowCourses();
            var empty = view.FindViewById<TextView>(Resource.Id.play_search_empty);
            empty.Text = viewModel.SearchResultsEmptyMessage;
            empty.Visibility = ViewStates.Visible;
        }

        public void OnCourseSearchResultsUpdated()
        {
            ShowCourses();
            view.FindViewById(Resource.Id.play_search_empty).Visibility = ViewStates.Gone;
        }

        public void OnCourseSearchItemSelected(CourseItem item) => CoursePlayLandingScreen.Close();

        public void SetupLinkedHandicapKey(bool linkedHandicapEnabled)
        {
        }

        /// <summary>
        /// A row per course of the list shown: name, city and state, distance. On the UI thread: the nearby
        /// list and a typed search may both end at once.
        /// </summary>
        private void ShowCourses() => Activity?.RunOnUiThread(() =>
        {
            view.FindViewById<TextView>(Resource.Id.play_search_heading).Text = viewModel.ResultsTypeText;
            var rows = view.FindViewById<LinearLayout>(Resource.Id.play_search_results);
            rows.RemoveAllViews();
            foreach (var course in viewModel.CourseList ?? new CourseItem[0])
            {
                var row = new TextView(view.Context) { Id = Resource.Id.play_course_row, Text = $"{course.Name} - {course.CityStateText} {course.DistanceText}".Trim() };
                row.Click += (s, e) => course.Click?.Invoke();
                rows.AddView(row);
            }
        });
    }
}
