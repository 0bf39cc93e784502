using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.Core.ViewModels;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Alerts.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class SelectCourseViewModel : BaseWatchViewModel
    {        
        /// <summary>
        /// The max results to populate to the search list.
        /// </summary>
        public int CourseSearchMaxResults { get; set; } = 5;
        
        /// <summary>
        /// The current course search results.
        /// </summary>
        public IList<CourseItem> CourseResults { get; protected set; }

        /// <summary>
        /// The number of course search results.
        /// </summary>
        public int CourseResultCount => CourseResults?.Count ?? 0;

        /// <summary>
        /// Flag to indicate if course search results exist.
        /// </summary>
        public bool HasCourseResults => CourseResultCount > 0;

        /// <summary>
        /// View manager.
        /// </summary>    
        protected ISelectCourseViewManager ViewManager => BaseViewManager as ISelectCourseViewManager;

        /// <summary>
        /// Location manager.
        /// </summary>
        protected IDeviceLocationManager LocationManager { get; }

        /// <summary>
        /// CoursePlay Data Container
        /// </summary>
        protected ICoursePlayDataContainer CoursePlayData { get; }

        /// <summary>
        /// Course search service.
        /// </summary>
        protected IGolfCoursesService CoursesService { get; }

        /// <summary>
        /// The current location.
        /// </summary>
        protected Coordinate? CurrentLocation { get; set; }

        /// <summary>
        /// Round game service.
        /// </summary>
        protected IWatchRoundService RoundService { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCourseViewModel"/> class.
        /// </summary>
        /// <param name="viewManager">View manager.</param>
        /// <param name="locationManager">Location manager.</param>
        /// <param name="coursePlayData">Course Play DataContainer</param>
        /// <param name="coursesService">Courses service.</param>
        /// <param name="roundService">Round service.</param>
        public SelectCourseViewModel(ISelectCourseViewManager viewManager, IWatchRoundService roundService,
            IDeviceLocationManager locationManager, ICoursePlayDataContainer coursePlayData, 
            IGolfCoursesService coursesService) : base(viewManager)
        {
            RoundService = roundService ?? throw new ArgumentNullException(nameof(roundService));
            LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
        }

        /// <summary>
        /// Indicate the view has been activated.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();
            
            RoundService.RoundGameUpdated += OnRoundGameUpdated;

            // Get the course results and notify the view
            ReloadView();
        }

        /// <summary>
        /// Indicate the view has been deactivated.
        /// </summary>
        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            
            RoundService.RoundGameUpdated -= OnRoundGameUpdated;
        }

        public override void HandleError(Exception error)
        {
            if (error is CourseSearchViewModel.SelectionInvalidException)
            {
                var alert = new Alert.Builder()
                            .SetTitle("Course Selection Error")
                            .SetMessage("This course is not able to be selected for scoring.")
                            .Build();

                PresentAlert(alert);
            }
            else
            {
                base.HandleError(error);
            }
        }

        /// <summary>
        /// Reloads the CourseSearchResults to the host view.
        /// </summary>
        public void ReloadView()
        {
            // Unlike the other reloads this one has no loading guard, so repeated activations can
            // run overlapping searches, and the last one to finish sets the results.
            Task.Run(async () =>
            {
                IsBusy(true);

                try
                {                    
                    await GetNearbyCourses();
                    NotifyResultsChanged();
                }
                catch (Exception exception)
                {
                    HandleError(exception);
                }

                IsBusy(false);
            });
        }

        /// <summary>
        /// Set the course selection and move to the next view.
        /// </summary>
        /// <param name="item">Item.</param>
        public void SelectCourse(CourseItem item)
        {
            if (item == null)
            {
                return;
            }

            // Check if the result has a course id
            if (item.HasCourseId == false)
            {
                HandleError(new CourseSearchViewModel.SelectionInvalidException());
                return;
            }

            // Selection is made
            CoursePlayData.Put(item.Data, "GolfCourseKey", true);

            RunOnUiThread(() =>
            {
                ViewManager.OnCourseSearchItemSelected(item);
            });
        }

        #region Private Methods

        /// <summary>
        /// Reloads the nearby courses.
        /// </summary>
        protected async Task GetNearbyCourses()
        {            
            // The location and the results are set together after the try block. If location is
            // unavailable or denied, both become null and the empty view is shown.
            Coordinate? currentLocation = default;
            IList<CourseItem> nearestCourses = null;

            try
            {
                var location = await LocationManager.RequestLocation();
                if (location != null)
                {                    
                    var courses = await GetGolfCoursesByLocation(location.Coordinate, CourseSearchViewModel.CourseSearchRadiusMiles);
                    nearestCourses = courses?.Select(ToCourseSearchResult).ToList();
                    currentLocation = location.Coordinate;
                }
            }
            catch (DeviceServiceUsageDeniedException)
            {
                // Location access was denied; continue without nearby courses
            }

            CurrentLocation = currentLocation;
            CourseResults = nearestCourses;
        }

        /// <summary>
        /// Gets the golf courses.
        /// </summary>
        /// <returns>The golf courses.</returns>
        /// <param name="location">Location.</param>
        /// <param name="radius">Radius.</param>
        protected async Task<IList<GolfCourse>> GetGolfCoursesByLocation(Coordinate location, int radius)
        {
            var searchModel = new NearbyCourseSearch
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Distance = radius,
                Unit = DistanceUnit.Miles,
                Page = 1,
                RecordsPerPage = CourseSearchMaxResults
            };
            var results = await CoursesService.SearchGolfCoursesAsync(searchModel);

            return results?.GetGolfCourseResults();
        }

        protected CourseItem ToCourseSearchResult(GolfCourse obj)
        {
            var result = new CourseItem(obj);
            // The click handler captures the item, so tapping it routes back through SelectCourse
            // with the id check.
            result.Click = () => { SelectCourse(result); };

            return result;
        }

        /// <summary>
        /// Notifies the subscriber that the CourseResults has changed.
        /// </summary>
        protected void NotifyResultsChanged()
        {            
            if (HasCourseResults)
            {
                RunOnUiThread(ViewManager.OnCourseSearchResultsUpdated);
            }
            else
            {
                RunOnUiThread(ViewManager.OnCourseSearchResultsEmpty);
            }
        }

        #endregion

        #region Watch Round Service Event Methods

        /// <summary>
        /// Round game updated event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="roundGame">Round game.</param>
        protected void OnRoundGameUpdated(object sender, WatchRoundGame roundGame)
        {            
            // A non-null round means one became active, so the view moves on to it. A null update
            // is ignored.
            if (roundGame != null)
            {
                RunOnUiThread(() =>
                {
                    ViewManager.OnContinueToActiveRound();
                });
            }
        }

        #endregion
    }
}
