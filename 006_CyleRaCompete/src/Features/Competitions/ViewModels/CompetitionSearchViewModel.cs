/*
 * Searches competitions around a position and pages through the results. Initialize must run
 * first: it builds the five filter items and sets paging, and both loads look those filters up by
 * type. LoadAsync picks the position (fallback coordinates, then the device, then any place chosen
 * in the view manager), adds the customer ID when the user is logged in, sends one
 * CompetitionDistSearch, maps the results to list items and posts them. LoadMore asks for the next
 * page with the stored position and appends it, or removes the load-more row when it comes back
 * empty. Every filter change resets to the first page and reloads.
 */
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Compete.Competitions.Util;
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompetitionSearchViewModel : BaseViewModel
    {
        protected ICompetitionSearchViewManager ViewManager { get; }

        protected IAuthenticationService AuthenticationService;

        protected ICompetitionLookupService LookupService;

        protected IDeviceLocationManager DeviceLocationManager;

        private string username;

        /// <summary>
        /// Stored by LoadAsync so that LoadMoreAsync reuses the same position without asking the
        /// device again.
        /// </summary>
        private LocationData location;

        protected string DefaulCourseImage => CompetitionUtil.DefaulCourseImage;

        /// <summary>
        /// Null until Initialize runs; FirstOrDefault on a null list throws ArgumentNullException,
        /// so both loads depend on Initialize.
        /// </summary>
        public List<BaseSearchFilterItem> Filters { get; set; }

        /// <summary>
        /// One-based page of the current result set: LoadMoreAsync advances it and
        /// ReloadCompetitionsUsingFilters sets it back to 1.
        /// </summary>
        private int page = 1;

        private int pageCount = 20;

        public CompetitionSearchViewModel(ICompetitionSearchViewManager viewManager, ICompetitionLookupService lookupService, IDeviceLocationManager deviceLocationManager, IAuthenticationService authenticationService) : base(viewManager)
        {
            this.ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            this.LookupService = lookupService ?? throw new ArgumentNullException(nameof(lookupService));
            this.DeviceLocationManager = deviceLocationManager ?? throw new ArgumentNullException(nameof(deviceLocationManager));
            this.AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        /// <summary>
        /// The field initialisers are replaced here, so the first request asks for page 1 with 10
        /// records per page.
        /// </summary>
        public void Initialize()
        {
            this.Filters = new List<BaseSearchFilterItem>
            {
                // Distance Filter
                new SearchDistanceFilterItem
                {
                    // Default radius of 50 miles, sent as the search Distance.
                    Distance = 50,
                    FilterChipType = SearchFilterChipType.Distance,
                    SelectFilterAction = SelectedFilter,
                    SetFilterAction = ReloadCompetitionsUsingFilters
                },
                // Sort & Filter View Model
                new SearchSortFilterItem
                {
                    FilterChipType = SearchFilterChipType.SortBy,
                    SortingType = FilterSortingType.Distance,
                    SelectFilterAction = SelectedFilter,
                    SetFilterAction = ReloadCompetitionsUsingFilters
                },
                new SearchPriceRangeFilterItem()
                {
                    FilterChipType = SearchFilterChipType.PriceRange,
                    SelectFilterAction = SelectedFilter,
                    SetFilterAction = ReloadCompetitionsUsingFilters
                },
                new SearchDateRangeFilterItem()
                {
                    FilterChipType = SearchFilterChipType.DateRange,
                    SelectFilterAction = ShowDateRangeFilter,
                    SetFilterAction = ReloadCompetitionsUsingFilters
                },
                new SearchRoundTypeFilterItem()
                {
                    FilterChipType = SearchFilterChipType.RoundType,
                    SelectFilterAction = SelectedFilter,
                    SetFilterAction = ReloadCompetitionsUsingFilters,
                    RoundTypes = new List<RoundTypeFilter>()
                    {
                        new RoundTypeFilter
                        {
                            // A null SearchParam adds nothing to CompetitionFormats. Only active
                            // entries with a format are sent, and an empty list is sent when none
                            // qualify.
                            Title = "Any Type",
                            SearchParam = null,
                        },
                        new RoundTypeFilter
                        {
                            Title = "Stroke",
                            SearchParam = GameFormat.StrokePlay,
                        },
                        new RoundTypeFilter
                        {
                            Title = "Stableford",
                            SearchParam = GameFormat.Stableford,
                        }
                    }
                },
            };


            this.page = 1;
            this.pageCount = 10;
        }

        public void Load()
        {
            // Fire-and-forget; busy is cleared at the end of LoadAsync, not set here.
            Task.Run(this.LoadAsync);
        }

        protected async Task LoadAsync()
        {
            // Each cast holds because Initialize adds exactly one item of each type. A missing
            // type would give null, and the later member access inside the try would end with an
            // empty list.
            var filter = (SearchDistanceFilterItem)Filters.FirstOrDefault(x => x is SearchDistanceFilterItem);
            var sort = (SearchSortFilterItem)Filters.FirstOrDefault(x => x is SearchSortFilterItem);
            var priceRange = (SearchPriceRangeFilterItem)Filters.FirstOrDefault(x => x is SearchPriceRangeFilterItem);
            var dateRange = (SearchDateRangeFilterItem)Filters.FirstOrDefault(x => x is SearchDateRangeFilterItem);
            var roundType = (SearchRoundTypeFilterItem)Filters.FirstOrDefault(x => x is SearchRoundTypeFilterItem);

            float latitude = 40.712776f; // New York Coordinates for Redirect
            float longitude = -74.005974f;
            // Location errors are swallowed, leaving the fallback coordinates in place.
            try
            {
                this.location = await DeviceLocationManager.RequestLocation();

                if (location != null)
                {
                    latitude = (float)location.Coordinate.Latitude;
                    longitude = (float)location.Coordinate.Longitude;
                }
            }
            catch (Exception e)
            {
            }
            // A place chosen in the location search wins over the device's position.
            latitude = (float?)ViewManager.Latitude ?? latitude;
            // Each coordinate is overridden separately, whenever the view manager supplies it.
            longitude = (float?)ViewManager.Longitude ?? longitude;

            // Starts empty, so any failure below still posts an empty list and clears busy.
            var result = new List<BaseGeoSearchItem>();
            try
            {
                // Sent only when the user is logged in and the profile Guid parses as a long:
                // "12345" gives 12345, and text that does not parse leaves it null.
                long? customerId = null;
                if (AuthenticationService.IsUserLoggedIn)
                {
                    var userProfile = await AuthenticationService.GetUserProfileAsync();
                    if (userProfile != null)
                    {
                        username = userProfile.Username;
                        var isValidCust = long.TryParse(userProfile.Guid, out long customerIdAsLong);
                        if (isValidCust)
                        {
                            customerId = customerIdAsLong;
                        }
                    }
                }
                // Asks for all three visibilities and a single sort rule. DateBegin falls back to
                // the current time when no minimum date is set, and the current page and page size
                // go with the request.
                var searchResult = await this.LookupService.SearchLookUpCompetitions
                    (new CompetitionDistSearch
                    {
                        Facility = new LocationSearch
                        {
                            Latitude = latitude,
                            Longitude = longitude
                        },
                        Distance = filter.Distance,
                        Unit = DistanceUnit.Miles,
                        CompetitionFormats = roundType.RoundTypes.Where(x => x.IsActive).Select(x => x.SearchParam).Where(x => x.HasValue).Select(x => x.Value).ToList(),
                        Visibilities = new List<CompetitionVisibility>
                        {
                            CompetitionVisibility.All,
                            CompetitionVisibility.Private,
                            CompetitionVisibility.Public
                        },
                        PriceFrom = priceRange.MinPriceRange,
                        PriceTo = priceRange.MaxPriceRange,
                        DateBegin = dateRange.DateMin ?? DateTime.Now,
                        DateEnd = dateRange.DateMax,
                        ShowAll = true,
                        SortArray = new SortRule[] { new SortRule { SortBy = sort.SortingType.GetSortingTypeSearchValue() } },
                        RecordsPerPage = pageCount,
                        Page = page,
                        CustomerId = customerId
                    });

                // Unwraps each result's Data; a null response throws here and is caught, leaving
                // the list empty.
                result = BuildGeoSearchCompItem(searchResult.Select(x => x.Data).ToList());
            }
            catch (Exception e)
            {
               
            }

            // Both posts are queued in order, so busy clears only after the list has been
            // delivered.
            RunOnUiThread(() =>
            {
                this.ViewManager.CompetitionsResponse(result);
            });

            RunOnUiThread(() =>
            {
                //Run UI Code
                this.ViewManager.IsBusy(false);
            });
        }

        public void LoadMore()
        {
            Task.Run(this.LoadMoreAsync);
        }

        protected async Task LoadMoreAsync()
        {
            // Advanced before the request, so the request asks for the next page. A failed request
            // still moves the page on.
            this.page++;

            var filter = (SearchDistanceFilterItem)Filters.FirstOrDefault(x => x is SearchDistanceFilterItem);
            var sort = (SearchSortFilterItem)Filters.FirstOrDefault(x => x is SearchSortFilterItem);
            var priceRange = (SearchPriceRangeFilterItem)Filters.FirstOrDefault(x => x is SearchPriceRangeFilterItem);
            var dateRange = (SearchDateRangeFilterItem)Filters.FirstOrDefault(x => x is SearchDateRangeFilterItem);
            var roundType = (SearchRoundTypeFilterItem)Filters.FirstOrDefault(x => x is SearchRoundTypeFilterItem);

            float latitude = 40.712776f; // New York Coordinates for Redirect
            float longitude = -74.005974f;
            // Uses the position stored by the last LoadAsync; this request also sends no
            // CustomerId.
            if (this.location != null)
            {
                latitude = (float)this.location.Coordinate.Latitude;
                longitude = (float)this.location.Coordinate.Longitude;
            }
            latitude = (float?)ViewManager.Latitude ?? latitude;
            longitude = (float?)ViewManager.Longitude ?? longitude;

            var result = new List<BaseGeoSearchItem>();
            try
            {
                var searchResult = await this.LookupService.SearchLookUpCompetitions
                    (new CompetitionDistSearch
                    {
                        Facility = new LocationSearch
                        {
                            Latitude = latitude,
                            Longitude = longitude
                        },
                        Distance = filter.Distance,
                        Unit = DistanceUnit.Miles,
                        CompetitionFormats = roundType.RoundTypes.Where(x => x.IsActive).Select(x => x.SearchParam).Where(x => x.HasValue).Select(x => x.Value).ToList(),
                        Visibilities = new List<CompetitionVisibility>
                        {
                            CompetitionVisibility.All,
                            CompetitionVisibility.Private,
                            CompetitionVisibility.Public
                        },
                        PriceFrom = priceRange.MinPriceRange,
                        PriceTo = priceRange.MaxPriceRange,
                        DateBegin = dateRange.DateMin ?? DateTime.Now,
                        DateEnd = dateRange.DateMax,
                        ShowAll = true,
                        SortArray = new SortRule[] { new SortRule { SortBy = sort.SortingType.GetSortingTypeSearchValue() } },
                        RecordsPerPage = pageCount,
                        Page = this.page,
                    }) ;

                result = BuildGeoSearchCompItem(searchResult.Select(x => x.Data).ToList());
            }
            catch (Exception e)
            {

            }

            // A failed request leaves result empty, so it also removes the load-more row.
            RunOnUiThread(() =>
            {
                // An empty page is the end, as in My Competitions: the load-more row goes.
                if (result.Count == 0)
                    this.ViewManager.RemoveLoadMoreItem();
                else
                    this.ViewManager.LoadMoreCompetitionResponse(result);
            });
        }

        /// <summary>
        /// If mapping any competition throws, the assignment is skipped and the whole result is the
        /// empty list.
        /// </summary>
        protected virtual List<BaseGeoSearchItem> BuildGeoSearchCompItem(List<CompetitionDetail> competitionDetails)
        {
            var result = new List<BaseGeoSearchItem>();

            try
            {
                result = competitionDetails.Select(x =>
                {

                    var primaryCourse = x.GetDefaultCourse();
                    var primaryDivision = x.GetDefaultDivision();

                    return (BaseGeoSearchItem)new GeoSearchCompItem
                    {
                        // Falls back to the default image when there is no course or no medium
                        // facility image.
                        CompetitionImageUrl = primaryCourse?.GolfFacilityImageMedium ?? DefaulCourseImage,
                        CompetitionName = x.Title,
                        CourseName = primaryCourse?.CourseName,
                        Address = primaryCourse?.GetFormattedAddress(),
                        StartDate = $"{x.GetStartTime():MMM dd} - {x.GetEndTime():MMM dd}",
                        EntryFee = primaryDivision.EntryFee > 0 ? "$" + FormatEntryFee(primaryDivision.EntryFee) : "Free Entry",
                        SelectCompetitionAction = () => ShowCompetitionDetailAction(x.CompetitionId),
                        IsSponsorship = x.SponsorshipCampaign != null,
                        SponsorshipLogoUrl = x.SponsorshipCampaign?.LogoUrl,
                    };
                }).ToList();
            }
            catch
            { }

            return result;
        }

        protected virtual void SelectedFilter(BaseSearchFilterItem filter)
        {
            RunOnUiThread(() =>
            {
                // Opens the bottom sheet for the tapped chip, passing the chip item so the sheet
                // knows which filter to edit.
                this.ViewManager.ShowFilterBottomView(filter);
            });
        }

        /// <summary>
        /// The chip argument is not used; the date range has its own selector.
        /// </summary>
        protected virtual void ShowDateRangeFilter(BaseSearchFilterItem filter)
        {
            RunOnUiThread(() =>
            {
                this.ViewManager.ShowDateRangeFilterSelector();
            });
        }

        /// <summary>
        /// Every filter change reloads from scratch (from the first page), with the busy indicator
        /// shown first.
        /// </summary>
        protected virtual void ReloadCompetitionsUsingFilters()
        {
            // Reset before the reload so filtered results start from page 1; showing busy is
            // queued on the UI thread before the load starts.
            this.page = 1;
            RunOnUiThread(() =>
            {
                this.ViewManager.IsBusy(true);
            });
            Task.Run(this.LoadAsync);
        }

        protected virtual void ShowCompetitionDetailAction(long competitionId)
        {
            RunOnUiThread(() =>
            {
                this.ViewManager.ShowCompetitionDetail(competitionId);
            });
        }

        /// <summary>
        /// "F" gives two decimals. When they are "00", the integer part alone is used: 25.00 gives
        /// "25", and 25.50 stays "25.50".
        /// </summary>
        internal static string FormatEntryFee(decimal entryFee)
        {
            var entryPriceStr = entryFee.ToString("F");
            if (entryPriceStr.Substring(entryPriceStr.Length - 2, 2).Equals("00"))
            {
                entryPriceStr = ((int)entryFee).ToString();
            }
            return entryPriceStr;
        }
    }
}
