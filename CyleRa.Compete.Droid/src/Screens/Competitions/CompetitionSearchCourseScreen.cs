/*
 * Lets the golfer pick courses for a new competition. Start builds the view model, passes every
 * change in the query box to SearchLocation, and loads. The view model answers through
 * LocationResponse with the result rows and the courses chosen so far. ShowCreateCompetitionDetail
 * moves on to the details step.
 */
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The wizard's course step (C1): courses near the device, or found by a typed name (006's
    /// CompetitionSearchCourseViewModel); a course leads on to the details.
    /// </summary>
    public class CompetitionSearchCourseScreen : CompetitionScreen, ICompetitionSearchCourseViewManager
    {
        private CompetitionSearchCourseViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_competition_search_course;

        protected override void Start()
        {
            viewModel = new CompetitionSearchCourseViewModel(this, Locator.Get<ICompetitionSetupService>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IDeviceLocationManager>());
            var query = Find<Android.Widget.EditText>(Resource.Id.comp_course_query);
            // Each change searches with the whole current text of the box, not only the part just
            // typed.
            query.TextChanged += (s, e) => viewModel.SearchLocation(query.Text);
            viewModel.Initialize();
            viewModel.Load();
        }

        public void LocationResponse(IList<CompetitionLocationItemBase> resultItems, IList<CompetitionLocationItem> selectedItems) => Ui(() =>
        {
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.comp_courses);
            // The previous results are cleared, so each response replaces the list.
            list.RemoveAllViews();
            foreach (var item in resultItems)
            {
                switch (item)
                {
                    case CompetitionLocationItem course:
                        Row(list, Resource.Id.comp_course_row, Line(course.CourseName, course.Address), course.Click);
                        break;
                    case CompetitionLocationEmptyItem empty:
                        // An empty-state row is tappable only when Clickable is set.
                        Row(list, Resource.Id.comp_course_empty, Line(empty.Title, empty.Message), empty.Clickable ? empty.Click : null);
                        break;
                }
            }

            // The chosen courses are redrawn with every result set, so they match the latest
            // response.
            UpdateSelectedCourses(selectedItems);
        });

        public void UpdateSelectedCourses(IList<CompetitionLocationItem> selectedItems) => Ui(() =>
            SetText(Resource.Id.comp_course_selected, Line(selectedItems?.Select(i => i.CourseName).ToArray() ?? new string[0])));

        public void UpdateScreenTitle(string title) => Ui(() => SetText(Resource.Id.comp_course_title, title));

        public void ShowCreateCompetitionDetail() => Ui(() => Open("create_competition_detail", null));
    }
}
