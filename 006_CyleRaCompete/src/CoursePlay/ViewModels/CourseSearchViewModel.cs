/*
 * Drives a golf course search screen, holding a list of nearby courses and a list of name-search
 * results, and hands the selected course to round setup. Initialize loads nearby courses from the
 * device location, and PerformSearch runs name searches one after another behind a lock so that
 * only the newest one updates the screen. The visible list is the search results when present and
 * otherwise the nearby courses. Every course item's Click routes back into SelectCourse, which may
 * look a course up again by location before selecting it, and NotifySearchResultsChanged tells the
 * view whether to show the list or an empty message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Refit;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class CourseSearchViewModel : BaseViewModel
    {
        /// <summary>
        /// Queries of one or two characters are ignored and leave the current results in place; an
        /// empty query clears them instead.
        /// </summary>
        private const int MinSearchCharacterCount = 3;

        /// <summary>
        /// Guards ActiveSearchTask and the result fields that PerformSearch and its continuations
        /// update from different threads.
        /// </summary>
        private readonly object searchLock = new object();

        /// <summary>
        /// Static, so every instance shares this radius for both the nearby list and the location
        /// re-match in SelectCourse.
        /// </summary>
        public static int CourseSearchRadiusMiles { get; set; } = 5000;            

        protected ICourseSearchViewManager ViewManager { get; }

        protected IDeviceLocationManager LocationManager { get; }

        protected IGolfCoursesService CoursesService { get; }

        protected IRoundSetupService RoundSetupService { get; }

        /// <summary>
        /// The last search in the current chain, or null when no search is pending; each new query
        /// is chained onto it.
        /// </summary>
        protected Task<IList<CourseItem>> ActiveSearchTask { get; set; }

        /// <summary>
        /// Compares references, so it reads "nearest" only while no search results are set and
        /// CourseList falls back to NearestCourses.
        /// </summary>
        public string ResultsTypeText => CourseList == NearestCourses ? TextResource.NearestCourses : TextResource.SearchResults;

        protected Coordinate? CurrentLocation { get; set; }

        protected string LastSearchQuery { get; set; }
        
        public IList<CourseItem> CourseList => SearchResults ?? NearestCourses;
        
        public IList<CourseItem> SearchResults { get; protected set; }
        
        public IList<CourseItem> NearestCourses { get; protected set; }

        public string SearchResultsEmptyMessage { get; protected set; }

        public bool ShowVirtualCourseOption { get; set; }

        public bool LinkedHandicapEnabled { get; set; }

        /// <summary>
        /// Passed to HandleError when a tapped course has no ID and cannot be matched by location.
        /// </summary>
        public class SelectionInvalidException : Exception
        {
            public SelectionInvalidException()
            {
            }
        }

        public CourseSearchViewModel(ICourseSearchViewManager viewManager, IDeviceLocationManager locationManager, IGolfCoursesService coursesService, IRoundSetupService roundSetupService) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            RoundSetupService = roundSetupService ?? throw new ArgumentNullException(nameof(roundSetupService));
        }

        public void Initialize()
        {
            ReloadView();
        }

        public void PerformSearch(string searchQuery)
        {
            if (String.IsNullOrEmpty(searchQuery))
            {
                ResetSearch();
                return;
            }

            // Don't execute search for <3 characters
            if (searchQuery.Length < MinSearchCharacterCount)
            {
                return;
            }

            Task<IList<CourseItem>> searchTask;

            lock (searchLock)
            {
                // With nothing pending, the search starts right away and the loading state is
                // turned on.
                if (ActiveSearchTask == null)
                {
                    IsLoading = true;

                    ActiveSearchTask = SearchCourses(searchQuery);
                }
                else
                {
                    // While a search is pending, the new one runs only after it finishes, faulted
                    // or not, so searches never overlap.
                    ActiveSearchTask = ActiveSearchTask.ContinueWith(t => SearchCourses(searchQuery)).Unwrap();
                }

                searchTask = ActiveSearchTask;
            }

            searchTask?.ContinueWith(t =>
            {
                lock (searchLock)
                {
                    // A newer query chained after this one replaces ActiveSearchTask, so only the
                    // last search in the chain applies results and clears loading.
                    if (ActiveSearchTask != searchTask || !searchTask.IsCompleted)
                    {
                        return;
                    }

                    LastSearchQuery = searchQuery;

                    // On failure the previous results stay, but LastSearchQuery is still set
                    // above.
                    if (!searchTask.IsFaulted)
                    {
                        SearchResults = searchTask.Result;
                    }

                    IsLoading = false;

                    ActiveSearchTask = null;
                }

                if (searchTask.IsFaulted)
                {
                    // The fault arrives as an AggregateException, which HandleError unwraps one
                    // level.
                    HandleError(searchTask.Exception);
                }
                else
                {
                    NotifySearchResultsChanged();
                }
            });
        }

        public void ResetSearch()
        {
            // Does nothing when no search results are set, so repeated empty queries don't trigger
            // extra notifications.
            if (SearchResults != null)
            {
                SearchResults = null;
                LastSearchQuery = null;

                NotifySearchResultsChanged();
            }
        }

        public void SelectVirtualCourse(CourseItem item)
        {
            RunOnUiThread(() => 
            {
                ViewManager.OnCourseSearchItemSelected(item);
            });
        }

        public void SelectCourse(CourseItem item)
        {
            if (item == null)
            {
                return;
            }

            Action continueWithError = () => 
            {
                HandleError(new SelectionInvalidException());
            };

            Action<CourseItem> continueWithSelection = (selection) => 
            {
                // Stores the course data on the round setup service before the view moves on.
                RoundSetupService.SelectedGolfCourse = selection.Data;

                RunOnUiThread(() => 
                {
                    ViewManager.OnCourseSearchItemSelected(selection);
                });
            };
            
            // Existing course has course search response with an ID
            if (!item.HasCourseId)
            {
                // Location course has data but no ID - attempt to match on location lookup
                if (item.Location.HasValue)
                {
                    ExecuteLoadingTask(async () => 
                    {
                        var searchResults = await GetCoursesByLocation(item.Location.Value, CourseSearchRadiusMiles);

                        if (searchResults != null)
                        {
                            // Exactly one course near that location is taken as the match; zero or
                            // several replace the search results so the user can choose, and zero
                            // leads to the empty message.
                            if (searchResults.Count == 1)
                            {
                                continueWithSelection(ToCourseItem(searchResults.FirstOrDefault()));
                            }
                            else
                            {
                                SearchResults = ToCourseItems(searchResults);

                                NotifySearchResultsChanged();
                            }
                        }
                        else
                        {
                            continueWithError();
                        }
                    }, true);
                }
                else
                {
                    continueWithError();
                }
            }
            else
            {
                continueWithSelection(item);
            }
        }

        public override void HandleError(Exception error)
        {
            // Unwraps one level so errors wrapped by a faulted task are matched by their real
            // type.
            error = error.InnerException ?? error;

            // A Refit 400 response gets its own bad-request alert instead of the base handling.
            if (error is ApiException apiException && apiException.StatusCode == HttpStatusCode.BadRequest)
            {
                Alert.Builder builder = new Alert.Builder().SetMessage(TextResource.ErrorMessageBadRequest);

                PresentAlert(builder.Build());

                return;
            }
            
            base.HandleError(error);
        }

        protected void ReloadView()
        {
            ExecuteLoadingTask(async () => 
            {
                // Started before the nearby course lookup so both run at once; it is awaited
                // afterwards.
                var linkedHandicapEnabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled(null);

                // Update nearest course list

                await GetNearbyCourses();

                await linkedHandicapEnabledTask;

                LinkedHandicapEnabled = linkedHandicapEnabledTask.Result;

                ViewManager.SetupLinkedHandicapKey(LinkedHandicapEnabled);

                NotifySearchResultsChanged();
            }, true);
        }

        protected async Task<IList<CourseItem>> SearchCourses(string courseName)
        {
            var namedSearch = new NamedCourseSearch() { CourseName = courseName, Page = 1, RecordsPerPage = 50 };

            // CoursesService must also implement IGolfCourseSearchService, or this cast throws.
            // Only the first page of 50 results is fetched.
            var courses = await ((IGolfCourseSearchService)CoursesService).SearchGolfCoursesAsync(namedSearch);

            var searchResults = courses?.GetDistanceSortResults();

            return ToCourseItems(searchResults);
        }
        
        protected async Task GetNearbyCourses(bool forceFetch = false)
        {
            Coordinate? currentLocation = null;

            IList<CourseItem> nearestCourses = null;

            try
            {
                // When location use is denied, the catch below leaves both the location and the
                // nearby list null; any other exception propagates and leaves the old values
                // unchanged.
                LocationData locationData = await LocationManager.RequestLocation();

                // A null location result falls back to Coordinate.Invalid() and is still searched
                // with.
                Coordinate currentLocationData = locationData?.Coordinate ?? Coordinate.Invalid();

                var courses = await GetCoursesByLocation(currentLocationData, CourseSearchRadiusMiles);

                currentLocation = currentLocationData;

                nearestCourses = ToCourseItems(courses);
            }
            catch (DeviceServiceUsageDeniedException)
            {

            }

            CurrentLocation = currentLocation;

            NearestCourses = nearestCourses;

            // Virtual course "set up my own course" optionally shown

            if (ShowVirtualCourseOption)
            {
                // With no nearby list, the virtual course is the only entry; otherwise it is
                // inserted at the top of the list.
                if (NearestCourses == null)
                {
                    NearestCourses = new List<CourseItem> { GetVirtualCourseItem() };
                }
                else
                {
                    NearestCourses?.Insert(0, GetVirtualCourseItem());
                }
            }
        }

        protected async Task<IList<DistanceSortSearchResult<GolfCourse>>> GetCoursesByLocation(Coordinate location, int radius)
        {
            // Searches within the given radius in miles and asks for one page of up to 50 courses.
            var locationSearch = new NearbyCourseSearch() {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Distance = radius,
                Unit = DistanceUnit.Miles,
                Page = 1,
                RecordsPerPage = 50
            };

            var courses = await ((IGolfCourseSearchService)CoursesService).SearchGolfCoursesAsync(locationSearch);

            return courses?.GetDistanceSortResults();
        }

        protected IList<CourseItem> ToCourseItems(IList<DistanceSortSearchResult<GolfCourse>> distanceSearchResults)
        {
            // Null in gives null out, which keeps CourseList falling back to NearestCourses.
            if (distanceSearchResults == null)
            {
                return null;
            }

            return distanceSearchResults.Select(ToCourseItem)?.ToList();
        }

        protected IList<CourseItem> ToCourseItems(IList<GolfCourse> golfCourses)
        {
            if (golfCourses == null)
            {
                return null;
            }

            return golfCourses.Select(ToCourseItem)?.ToList();
        }

        protected CourseItem ToCourseItem(DistanceSortSearchResult<GolfCourse> distanceSearchResult)
        {
            var item = new CourseItem(distanceSearchResult);
                        
            // The closure captures the item itself, so a tap passes this same item to
            // SelectCourse.
            item.Click = () =>
            {
                SelectCourse(item);
            };

            return item;
        }

        protected CourseItem ToCourseItem(GolfCourse golfCourse)
        {
            var item = new CourseItem(golfCourse);
                        
            item.Click = () =>
            {
                SelectCourse(item);
            };

            return item;
        }

        protected CourseItem GetVirtualCourseItem()
        {
            // Built with no course data; its Click goes to SelectVirtualCourse, which skips round
            // setup.
            var item = new CourseItem();
                        
            item.Click = () =>
            {
                SelectVirtualCourse(item);
            };

            return item;
        }

        protected void NotifySearchResultsChanged()
        {
            // Any item in the visible list shows the list.
            if ((CourseList?.Count ?? 0) > 0)
            {
                RunOnUiThread(ViewManager.OnCourseSearchResultsUpdated);
            }
            else
            {
                // An empty search for a non-empty query asks for a different area. For example, a
                // query returning no courses sets SearchResults to an empty list, which still
                // hides NearestCourses, and gives this message. If neither case holds, the
                // previous message stays.
                if (((SearchResults?.Count ?? 0) == 0) && !String.IsNullOrEmpty(LastSearchQuery))
                {
                    SearchResultsEmptyMessage = TextResource.ErrorMessageSearchDifferentArea;
                }
                else if ((NearestCourses?.Count ?? 0) == 0)
                {
                    SearchResultsEmptyMessage = TextResource.ErrorMessageNoNearbyCourses;
                }

                RunOnUiThread(ViewManager.OnCourseSearchResultsEmpty);
            }
        }
    }
}
