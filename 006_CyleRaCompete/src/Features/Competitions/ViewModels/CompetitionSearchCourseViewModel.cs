/*
 * Lets the user pick the golf course for a competition being set up. Load sets the screen title
 * from the chosen visibility and starts LoadAsync in the background. LoadAsync builds a list with
 * an optional virtual-competition entry first, then up to five courses within 50 miles of the
 * device, and sends it to the view manager along with the currently selected courses.
 * SearchLocation replaces that list with name-search results once the trimmed query has three or
 * more characters, and an emptied query reruns Load. The shared searchCleared flag keeps a late
 * nearby result from overwriting a name search. Tapping a course makes it the only entry in the
 * setup service's SelectedGolfCourses and moves on to the competition detail screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompetitionSearchCourseViewModel : BaseViewModel
    {
        protected ICompetitionSearchCourseViewManager ViewManager { get; }

        protected ICompetitionSetupService CompetitionSetupService { get; }

        protected IGolfCoursesService CoursesService { get; }

        protected IDeviceLocationManager DeviceLocationManager { get; }

        public IList<CompetitionLocationItemBase> ResultItems { get; protected set; }

        /// <summary>
        /// Position from the last LoadAsync; null when the device request failed or threw.
        /// </summary>
        protected LocationData location;

        /// <summary>
        /// Rebuilt on every read from the setup service's selected courses, so each access returns
        /// new item objects with the checked decoration.
        /// </summary>
        public IList<CompetitionLocationItem> SelectedItems
        {
            get
            {
                return GetSelectedLocationItems();
            }
        }

        /// <summary>
        /// If SelectedGolfCourses is null, the lifted comparison null &gt; 0 is false, so this
        /// reads false rather than throwing.
        /// </summary>
        public bool HasCoursesSelected
        {
            get
            {
                return CompetitionSetupService.SelectedGolfCourses?.Count > 0;
            }
        }

        public bool SaveActionEnabled
        {
            get
            {
                return HasCoursesSelected;
            }
        }

        /// <summary>
        /// Any null dependency throws ArgumentNullException before the view model can be used.
        /// </summary>
        public CompetitionSearchCourseViewModel(ICompetitionSearchCourseViewManager viewManager, ICompetitionSetupService competitionSetupService, IGolfCoursesService coursesService, IDeviceLocationManager deviceLocationManager) : base(viewManager)
        {
            this.ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            this.CompetitionSetupService = competitionSetupService ?? throw new ArgumentNullException(nameof(competitionSetupService));
            this.CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            this.DeviceLocationManager = deviceLocationManager ?? throw new ArgumentNullException(nameof(deviceLocationManager));
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Returns at once: the title update is queued on the UI thread and the nearby load runs on
        /// a background task.
        /// </summary>
        public void Load()
        {
            this.RunOnUiThread(() =>
            {
                var visibilityLongName = CompetitionSetupService.SelectedVisibility.GetLongName();
                this.ViewManager.UpdateScreenTitle(visibilityLongName);
            });
            // Set before the background load starts so that LoadAsync will post its list unless a
            // query is typed in the meantime.
            this.searchCleared = true;
            Task.Run(this.LoadAsync);
        }

        /// <summary>
        /// True while the list is meant to show nearby results; a non-empty query sets it false,
        /// and LoadAsync posts only while it is still true.
        /// </summary>
        protected bool searchCleared = true;

        /// <summary>
        /// With no device location, the list holds only the virtual item, if there is one. Nearby
        /// search errors go to HandleError, but whatever was already built is still posted.
        /// </summary>
        public virtual async Task LoadAsync()
        {
            var result = new List<CompetitionLocationItemBase>();

            var virtualCompetitionItem = GetVirtualCompetitionItemIfNeeded();
            if (virtualCompetitionItem != null)
            {
                result.Add(virtualCompetitionItem);
            }

            // Current Location Item.
            try
            {
                location = await DeviceLocationManager.RequestLocation();
            }
            catch (Exception)
            {
                // Any failure to get the position is treated like no position, and the nearby
                // search is skipped.
                location = null;
            }

            if (location != null)
            {
                try
                {
                    // First page of five records within 50 miles; a null response leaves
                    // golfCourses null, which GetLocationItems passes on as null.
                    var golfCourses = (await this.CoursesService.SearchGolfCoursesAsync(new NearbyCourseSearch
                    {
                        Latitude = location.Coordinate.Latitude,
                        Longitude = location.Coordinate.Longitude,
                        Distance = 50f,
                        Unit = DistanceUnit.Miles,
                        Page = 1,
                        RecordsPerPage = 5
                    }))?.GetGolfCourseResults();

                    var locationItems = GetLocationItems(golfCourses);

                    // Needed because GetLocationItems returns null for a null course list.
                    if (locationItems != null)
                    {
                        result.AddRange(locationItems);
                    }
                }
                catch (OperationCanceledException)
                {
                    this.RunOnUiThread(() =>
                    {
                        this.ViewManager.IsBusy(false);
                    });
                    // On cancellation only the busy indicator is cleared; no list is posted, so
                    // the view keeps what it shows.
                    return;
                }
                catch (Exception e)
                {
                    this.HandleError(e);
                }
            }

            // Busy is cleared only after the results have been sent, since both are queued on the
            // UI thread in this order. A name typed meanwhile keeps its own results.
            this.RunOnUiThread(() =>
            {
                // Read on the UI thread when the post runs, so a query typed after the load began
                // suppresses this stale list.
                if (this.searchCleared)
                {
                    this.ViewManager.LocationResponse(result, GetSelectedLocationItems());
                }
            });

            this.RunOnUiThread(() =>
            {
                this.ViewManager.IsBusy(false);
            });
        }

        protected virtual void SelectSavedCourse(List<CompetitionLocationItemBase> locationList)
        {
        }

        /// <summary>
        /// The query is trimmed and null becomes empty. For example, " ab " becomes "ab" (two
        /// characters): the list is emptied and earlier searches are cancelled, but no search
        /// starts. "abc" does the same and also starts a name search. An empty query reloads nearby
        /// courses, but only if a search had replaced them.
        /// </summary>
        public virtual void SearchLocation(string searchQuery)
        {
            searchQuery = searchQuery?.Trim() ?? string.Empty;
            Func<Task> search = null;

            if (searchQuery.Length >= 3)
            {
                // Built here but run only at the end, after the clearing step below.
                search = async () =>
                {
                    this.IsBusy(true);

                    try
                    {
                        // First page of up to 50 courses matching the name.
                        var golfCourses = (await this.CoursesService.SearchGolfCoursesAsync(new NamedCourseSearch
                        {
                            CourseName = searchQuery,
                            Page = 1,
                            RecordsPerPage = 50
                        }))?.GetGolfCourseResults();

                        var result = new List<CompetitionLocationItemBase>();
                        // A null or empty result becomes a single message item, so the user sees a
                        // "no results" row instead of a blank list.
                        if (golfCourses != null && golfCourses.Count > 0)
                        {
                            var locationItems = GetLocationItems(golfCourses);

                            result.AddRange(locationItems);
                        }
                        else
                        {
                            result.Add(new CompetitionLocationEmptyItem
                            {
                                Message = TextResource.CreateCompSearchCourseEmptyMessage
                            });
                        }

                        // Taken on the background thread before posting, so the view gets the
                        // selection as it stood when the results arrived.
                        var selected = GetSelectedLocationItems();

                        this.RunOnUiThread(() =>
                        {
                            this.ViewManager.LocationResponse(result, selected);
                        });
                    }
                    catch (TaskCanceledException)
                    {
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception e)
                    {
                        this.HandleError(e);
                    }

                    // Reached after success, a swallowed cancellation or a handled error, so busy
                    // never stays on.
                    this.IsBusy(false);
                };
            }

            // This runs before a search of three or more characters starts (below), so the list is
            // emptied and any earlier search is cancelled, not the new one.
            if (!string.IsNullOrEmpty(searchQuery))
            {
                // Stops any nearby LoadAsync still in flight from posting over the search results.
                this.searchCleared = false;
                this.CoursesService.CancelCourseSearch();

                var selectedItems = GetSelectedLocationItems();

                this.RunOnUiThread(() =>
                {
                    this.ViewManager.LocationResponse(new List<CompetitionLocationItemBase>(), selectedItems);
                });
            }
            else
            {
                // Repeated empty queries reload only once: after the first, searchCleared is true
                // again via Load.
                if (!this.searchCleared)
                {
                    this.ClearSearch();
                }
            }

            if (search != null)
            {
                Task.Run(search);
            }
        }

        /// <summary>
        /// Returns an item only for Virtual visibility. It is clickable, and its click continues
        /// without any course.
        /// </summary>
        public virtual CompetitionLocationEmptyItem GetVirtualCompetitionItemIfNeeded()
        {
            if (this.CompetitionSetupService.SelectedVisibility == CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionVisibility.Virtual)
            {
                return new CompetitionLocationEmptyItem
                {
                    Title = TextResource.CreateCompSearchCourseVirtualTitle,
                    Message = TextResource.CreateCompSearchCourseVirtualMessage,
                    Decoration = Compete.Base.Models.ViewItem.DecorationStyle.Detail,
                    Clickable = true,
                    Enabled = true,
                    Click = SelectedVirtualCompetitionAction
                };
            }

            return null;
        }

        protected virtual void SelectedVirtualCompetitionAction()
        {
            // Drops every chosen course so a virtual competition goes ahead with none.
            this.CompetitionSetupService.SelectedGolfCourses.Clear();

            this.RunOnUiThread(this.ViewManager.ShowCreateCompetitionDetail);
        }

        /// <summary>
        /// Clearing means reloading: the title, searchCleared and the nearby list are all reset by
        /// Load.
        /// </summary>
        public void ClearSearch()
        {
            Load();
        }

        public void ShowCreateCompetitionDetail()
        {
            // Navigation happens only once a course is chosen. ToggleCourseSelection always
            // satisfies this, since it adds a course just before calling here.
            if (this.CompetitionSetupService.SelectedGolfCourses.Count > 0)
            {
                this.RunOnUiThread(this.ViewManager.ShowCreateCompetitionDetail);
            }
        }

        /// <summary>
        /// Maps each course to a clickable item whose click selects that captured course; a null
        /// input gives null, not an empty list.
        /// </summary>
        protected virtual IList<CompetitionLocationItem> GetLocationItems(IList<GolfCourse> golfCourses)
        {
            var locationItems = golfCourses?.Select(golfCourse =>
            {
                var locationItem = new CompetitionLocationItem
                {
                    Clickable = true,
                    Click = () => ToggleCourseSelection(golfCourse),
                    CourseId = golfCourse.CourseId,
                    CourseName = golfCourse.DisplayName,
                    Address = golfCourse.GetFormattedAddress()
                };

                locationItem.SetDetailDecoration();

                return locationItem;
            });

            // ToList runs the lazy Select once, so each call yields new item instances.
            return locationItems?.ToList();
        }

        /// <summary>
        /// Same mapping as search results, but every item is marked checked; these items are
        /// clickable too and reselect their course.
        /// </summary>
        protected virtual IList<CompetitionLocationItem> GetSelectedLocationItems()
        {
            var result = this.GetLocationItems(this.CompetitionSetupService.SelectedGolfCourses);
            if (result != null)
            {
                foreach (var item in result)
                {
                    item.SetCheckedDecoration(true);
                }
            }

            return result;
        }

        /// <summary>
        /// Despite the name, this replaces rather than toggles: after it runs, exactly this course
        /// is selected. Tee markers are reset whenever the course changes, and then the detail
        /// screen opens.
        /// </summary>
        protected virtual void ToggleCourseSelection(GolfCourse golfCourse)
        {
            this.CompetitionSetupService.SelectedGolfCourses.Clear();
            this.CompetitionSetupService.ResetCompetitionTeeMarkers();
            this.CompetitionSetupService.SelectedGolfCourses.Add(golfCourse);

            this.ShowCreateCompetitionDetail();
        }
    }

    public class CompetitionLocationItemBase : ViewItem
    {
        public CompetitionLocationItemBase()
        {
        }
    }

    /// <summary>
    /// Used both for the "no results" row (Message only) and for the virtual-competition entry
    /// (Title, Message and a click).
    /// </summary>
    public class CompetitionLocationEmptyItem : CompetitionLocationItemBase
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public class CompetitionLocationTitleItem : CompetitionLocationItemBase
    {
        public string Title { get; set; }
        public string ActionText { get; set; }
        public Action Action { get; set; }
    }

    public class CompetitionLocationItem : CompetitionLocationItemBase
    {
        public long CourseId { get; set; }
        public string CourseName { get; set; }
        public string Address { get; set; }
        public bool Checked { get; set; }
        public System.Action SelectLocation { get; set; }
    }
}
