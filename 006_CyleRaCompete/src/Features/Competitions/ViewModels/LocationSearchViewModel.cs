/*
 * Runs one search box that finds both competitions by confirmation code and places by name.
 * Initialize must run first: it creates searchService and starts the device location request that
 * GetLocationsAsync later awaits. Search checks the text and hands SearchAsync to searchService;
 * SearchAsync builds a list with an optional competition section followed by a location section;
 * OnSearchQueryResult clears the busy state and sends the list, or a single "Location not found"
 * row, to the view manager. Results and selections reach the view only through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.CyleRaGeoApi;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Mobile.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces;
using Cylera.Social.Services;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LocationSearchViewModel : BaseViewModel
    {
        #region Fields and Properties

        /// <summary>
        /// Null until Initialize runs, so calling Search before Initialize throws a
        /// NullReferenceException.
        /// </summary>
        protected SearchService<List<BaseSearchItem>, BaseSearchItem> searchService;

        /// <summary>
        /// Shared location request, started once and awaited by each lookup, so repeated searches
        /// reuse the same position; GetLocationsAsync creates it if it is still null.
        /// </summary>
        protected Task<Device.Data.Models.LocationData> LocationTask
        {
            get;
            set;
        }


        protected ILocationSearchViewManager ViewManager
        {
            get;
        }

        protected ICompetitionDetailsService CompetitionsService
        {
            get;
        }

        protected ICyleRaGeoApi LocationsApi
        {
            get;
        }

        #endregion Fields and Properties

        #region init-logic

        /// <summary>
        /// Throws ArgumentNullException if any dependency is null.
        /// </summary>
        public LocationSearchViewModel(
            ILocationSearchViewManager viewManager,
            ICompetitionDetailsService competitionsService,
            ICyleRaGeoApi locationsApi)
            : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            LocationsApi = locationsApi ?? throw new ArgumentNullException(nameof(locationsApi));
        }

        #endregion init-logic

        /// <summary>
        /// Starts the location request right away so that the first search may find it already
        /// finished.
        /// </summary>
        public void Initialize()
        {
            searchService = new SearchService<List<BaseSearchItem>, BaseSearchItem>(3);

            IDeviceLocationManager locationManager = Locator.Get<IDeviceLocationManager>();
            LocationTask = locationManager.RequestLocation();
        }

        /// <summary>
        /// Sends an empty list, not the empty-message row that OnSearchQueryResult uses.
        /// </summary>
        public void ClearSearch()
        {
            RunOnUiThread(() =>
            {
                ViewManager.SearchResponse(new List<BaseSearchItem>());
            });
        }

        /// <summary>
        /// Null becomes empty. Example: " ab " trims to "ab", which is under 3 characters, so
        /// results are cleared; "abc" starts a search.
        /// </summary>
        public void Search(string value)
        {
            value = value?.Trim() ?? String.Empty;

            if (!String.IsNullOrWhiteSpace(value) && value.Length >= 3)
            {
                RunOnUiThread(() =>
                {
                    ViewManager.IsBusy(true);
                });

                // The lambda lets searchService decide when SearchAsync runs; it captures the
                // trimmed text.
                searchService.Search(value, () => { return SearchAsync(value); }, OnSearchQueryResult, true);
            }
            else
            {
                ClearSearch();
            }
        }

        /// <summary>
        /// Busy is cleared before the result is checked, so it goes off even when nothing is found.
        /// </summary>
        protected void OnSearchQueryResult(string search, List<BaseSearchItem> result)
        {
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(false);
            });

            // Null or empty results become one disabled, non-clickable message row, so the view
            // always gets at least one row.
            if (result == null || result?.Count == 0)
            {
                result = new List<BaseSearchItem>() { new SearchEmptyItem()
                {
                     Message = "Location not found",
                     Clickable = false,
                     Enabled = false,
                }
                };
            }

            RunOnUiThread(() =>
            {
                ViewManager.SearchResponse(result);
            });
        }

        /// <summary>
        /// Adds the competition section first and the location section second; either one can be
        /// left out, and if both are left out the list is empty.
        /// </summary>
        protected async Task<List<BaseSearchItem>> SearchAsync(string search)
        {
            var result = new List<BaseSearchItem>();

            search = search.Trim();

            // Example: "ab12cde" (7 characters, no space) is looked up as "AB12CDE"; "golf club"
            // contains a space and goes straight to the location search.
            if (search.Length >= 7 && search.Length <= 8 &&
                !search.Contains(" "))
            {
                // search for competitions by confirmation code.
                // These codes are 7 character alphanumeric codes
                // sent to users for invites and spectating.

                // qualify search first to avoid unnecessary api calls

                CompetitionMetadata? competitionDetails = null;
                // Every exception is swallowed, so a failed lookup only leaves out the competition
                // section and the location search still runs.
                try
                {
                    competitionDetails = await CompetitionsService.GetCompetitionDetailsAsync(
                  search.ToUpper(), //confirmation code is always uppercase
                  false);
                }
                catch (CompetitionNotFoundException)
                {
                    competitionDetails = null;
                }
                catch (Exception)
                {
                    //don't throw as we want to continue with
                    //other logic below
                }


                if (competitionDetails != null)
                {
                    result.Add(new SearchHeaderItem() { Title = "Competition Results" });

                    // May be null when the competition has no golf course.
                    var address = competitionDetails?.GolfCourse?.GetFormattedAddress();

                    result.Add(
                        new SearchCompetitionItem()
                        {
                            CompetitionName = competitionDetails.Competition.Title,
                            CourseName = competitionDetails?.GolfCourse?.CourseName ?? string.Empty,
                            Address = address,
                            Click = () =>
                            {
                                // The click captures competitionDetails and opens the competition
                                // by its CompetitionId.
                                SelectCompetitionAction(competitionDetails.Competition.CompetitionId);
                            },
                            Clickable = true,
                            Enabled = true,
                            Decoration = ViewItem.DecorationStyle.Detail,
                        });
                }
            }

            List<Hit> locations = new List<Hit>();
            // Errors go to HandleError and locations stays an empty list, so a competition result
            // found above is still returned.
            try
            {
                locations = await GetLocationsAsync(search);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            if (locations?.Count > 0)
            {
                result.Add(new SearchHeaderItem() { Title = "Location Results" });

                foreach (Hit item in locations)
                {
                    // SubTitle trims whitespace and then commas: "Springfield, " becomes
                    // "Springfield,", then "Springfield".
                    result.Add(new SearchLocationItem()
                    {
                        Title = item.Name,
                        SubTitle = item.AddressInformation?.Formatted?.Trim()?.Trim(',') ?? String.Empty,
                        Click = () =>
                        {
                            // Passes the hit's display name and coordinates to
                            // SelectLocationAction when the row is clicked.
                            SelectLocationAction(item.DisplayName, item.Geo.Lat, item.Geo.Lon);
                        },
                        Clickable = true,
                        Enabled = true,
                        Decoration = ViewItem.DecorationStyle.Detail,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the device position to order the lookup when there is one, and otherwise does a
        /// plain lookup. Any error is reported and ends in an empty list, so callers never get
        /// null.
        /// </summary>
        public async Task<List<Hit>> GetLocationsAsync(string term)
        {
            try
            {
                Device.Data.Models.LocationData? location = null;
                try
                {

                    // Covers the case where Initialize was not called or the task was cleared; the
                    // request is then made here.
                    if (LocationTask == null)
                    {
                        IDeviceLocationManager locationManager = Locator.Get<IDeviceLocationManager>();
                        LocationTask = locationManager.RequestLocation();
                    }
                    // Awaiting a task that is already finished gives the same location again
                    // without a new request.
                    location = await LocationTask;

                }
                catch (Device.Services.Interfaces.DeviceServiceUsageDeniedException)
                {

                }

                GeoSearchResponse? searchResponse;
                // location is null when location use was denied, and then the lookup without
                // coordinates is used.
                if (location != null)
                {
                    searchResponse = await LocationsApi.GeoLookUpLatLong(
                    term,
                    24, //number of returned entries
                    location.Coordinate.Latitude,
                    location.Coordinate.Longitude);
                }
                else
                {
                    searchResponse = await LocationsApi.GeoLookUp(
                       term,
                       24); //number of returned entries
                }

                if (searchResponse?.Hits?.Count > 0)
                {
                    // Removes hits whose Type is "course" in any letter case; for example, "city"
                    // and "Course" hits keep only "city".
                    var hits = searchResponse?.Hits?
                        .Where(x => !x.Type.Equals("course", StringComparison.OrdinalIgnoreCase))
                        .ToList();

                    hits = hits ?? new List<Hit>();

                    return hits;
                }
            }
            catch (System.Exception ex)
            {
                ex.ReportException();
            }
            // Reached when there are no hits or after an exception.
            return new List<Hit>();

        }

        /// <summary>
        /// Opens the competition search for the chosen place's name and coordinates on the UI
        /// thread.
        /// </summary>
        protected void SelectLocationAction(string displayName, double lat, double lon)
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowCompetitionSearch(displayName, lat, lon);
            });
        }

        /// <summary>
        /// Opens the detail screen of the chosen competition on the UI thread.
        /// </summary>
        protected void SelectCompetitionAction(long id)
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowCompetitionDetail(id);
            });
        }
    }
}
