/*
 * Serves competition lists for the current user: their created or joined competitions sorted by
 * most recent end, a nearby search around the device's location, and a filtered lookup search that
 * is sorted and paged on the client. Every remote call goes through the injected
 * ICompetitionDetailsService. Both nearby paths end in the GraphCompetitionSearchQuery overload,
 * which fills in HostCountry from the device location or region before searching. The lookup
 * search fetches every server page first, so its filters and sort rules apply across all results
 * before the requested page is cut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using Microsoft.Maui.Devices.Sensors;
using System.Globalization;

namespace CyleRa.Compete.Services.Competitions.Services
{
    public class CompetitionLookupService : ICompetitionLookupService
    {
        protected ICompetitionDetailsService CompetitionsService { get; }

        public CompetitionLookupService(ICompetitionDetailsService competitionsService)
        {
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
        }

        public async Task<List<CompetitionDetail>> GetMyCompetitionsAsync(
            CompetitionLookupQuery lookupQuery)
        {
            if (lookupQuery == null)
            {
                throw new ArgumentNullException(nameof(lookupQuery));
            }

            var hostedCompetitions = await CompetitionsService
                .GetMyHostedCompetitionsUsageAllAsync(lookupQuery);

            // Only the one page returned for the query's page and size is sorted: latest end time
            // first, then latest start time among equal ends.
            var sortedCompetitions = hostedCompetitions.Items
                .OrderByDescending(x => x.EndTimeUtc)
                .ThenByDescending(x => x.StartTimeUtc)
                .ToList();

            // return results
            return sortedCompetitions;
        }

        public async Task<IList<DistanceSortSearchResult<CompetitionDetail>>> GetNearbyCompetitionsAsync(
            NearbyCompetitionSearch searchQuery)
        {
            if (searchQuery == null)
            {
                throw new ArgumentNullException(nameof(searchQuery));
            }

            // Excludes competitions the user joined or created and those with no free place,
            // limits start times to the period from now to one year ahead, and requests up to 5
            // entries with each competition.
            var query = new GraphCompetitionSearchQuery
            {
                Paging = new PagingParameter
                {
                    Page = searchQuery.Page,
                    ResultsPerPage = searchQuery.RecordsPerPage,
                },
                GeoCoordinate = new CyleRa.Services.Graph.Abstractions.V2.Models.Generic.GeoCoordinate()
                {
                    Lat = (float) searchQuery.Latitude,
                    Lon = (float) searchQuery.Longitude
                },
                CompetitionStartDateRange = new DateRange()
                {
                    StartDate = DateTime.UtcNow,
                    EndDateUtc = DateTime.UtcNow.AddYears(1),
                },
                MinimumAvailableCapacity = 1,
                ExcludeJoinedCompetitions = true,
                ExcludeCreatedCompetitions = true,
                CompetitionStatuses = new CompetitionStatus[1],
                Distance = searchQuery.Distance, //<-- Within this distance
                DistanceUnit = searchQuery.Unit, //<--DistanceUnit
                EntriesToFetch = 5,
                CustomerIdFilter = searchQuery.CustomerIdFilter,
                HostCountry = searchQuery.HostCountry
            };

            return await GetNearbyCompetitionsAsync(query);
        }

        public async Task<IList<DistanceSortSearchResult<CompetitionDetail>>> GetNearbyCompetitionsAsync(
            GraphCompetitionSearchQuery searchQuery)
        {
            // The device region's two-letter code is the fallback; a geocoded country replaces it
            // when a location is found.
            var countryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;

            LocationData locationData = null;
            Placemark placemark = null;

            // Any failure while getting the location is treated as no location, so the search
            // still runs with the regional country.
            try
            {
                locationData = await Locator.Get<IDeviceLocationManager>().RequestLocation();
            }
            catch (Exception)
            {
                locationData = null;
            }

            if (locationData != null)
            {
                // A null placemark or a missing country code keeps the fallback code.
                placemark = await LocationManagerUtil.GetReverseGeocodingAsync(
                    locationData.Coordinate.Latitude,
                    locationData.Coordinate.Longitude);

                countryCode = placemark?.CountryCode ?? countryCode;
            }

            // A HostCountry supplied by the caller takes precedence. The derived country only
            // fills a missing value, and it is written into the query object passed in.
            if (searchQuery.HostCountry == null)
            {
                searchQuery.HostCountry = countryCode;
            }
            var searchResults = await CompetitionsService.SearchCompetitionsAsync(searchQuery);
            // A null search response yields an empty list, so the caller never receives null.
            return searchResults?.GetDistanceSortResults() ?? new List<DistanceSortSearchResult<CompetitionDetail>>();
        }

        /// <summary>
        /// Searches open competitions around the search's place. The geo search sends the place,
        /// radius, start-date window and customer; its pages are fetched until a short one, the
        /// format, visibility and price filters and the sort rules are applied to all of them, and
        /// the page asked for is cut from what is left (so a filtered page holds the filter's hits).
        /// </summary>
        public async Task<IList<DistanceSortSearchResult<CompetitionDetail>>> SearchLookUpCompetitions(
            CompetitionDistSearch search)
        {
            if (search == null)
            {
                throw new ArgumentNullException(nameof(search));
            }

            // Server paging always starts at page 1, because the requested page is cut locally
            // after filtering and sorting.
            var query = new GraphCompetitionSearchQuery
            {
                Paging = new PagingParameter { Page = 1, ResultsPerPage = search.RecordsPerPage },
                GeoCoordinate = new CyleRa.Services.Graph.Abstractions.V2.Models.Generic.GeoCoordinate
                {
                    Lat = (float) (search.Facility?.Latitude ?? 0),
                    Lon = (float) (search.Facility?.Longitude ?? 0)
                },
                CompetitionStartDateRange = new DateRange
                {
                    StartDate = (search.DateBegin ?? DateTime.Now).ToUniversalTime(),
                    EndDateUtc = search.DateEnd?.ToUniversalTime() ?? DateTime.UtcNow.AddYears(1),
                },
                // ShowAll keeps full competitions in the results.
                MinimumAvailableCapacity = search.ShowAll ? (int?) null : 1,
                CompetitionStatuses = new[] { CompetitionStatus.Open },
                Distance = search.Distance,
                DistanceUnit = search.Unit,
                CustomerIdFilter = search.CustomerId?.ToString(),
            };

            // With RecordsPerPage 20 and pages of 20, 20 and 7, there are three calls and 47 hits.
            // A short or empty page ends the loop, and a null response counts as empty.
            var hits = new List<DistanceSortSearchResult<CompetitionDetail>>();
            IList<DistanceSortSearchResult<CompetitionDetail>> fetched;
            do
            {
                fetched = (await CompetitionsService.SearchCompetitionsAsync(query))?.GetDistanceSortResults()
                    ?? new List<DistanceSortSearchResult<CompetitionDetail>>();
                hits.AddRange(fetched);
                query.Paging.Page++;
            }
            while (fetched.Count > 0 && fetched.Count == search.RecordsPerPage);

            IEnumerable<DistanceSortSearchResult<CompetitionDetail>> results = hits;

            // Entries without data are dropped first, because every filter and sort key below
            // reads Data.
            results = results.Where(x => x.Data != null);
            if (search.CompetitionFormats?.Count > 0)
            {
                results = results.Where(x => search.CompetitionFormats.Contains(x.Data.GameFormat));
            }

            // When the visibility list contains All, no visibility filter is applied.
            if (search.Visibilities?.Count > 0 && !search.Visibilities.Contains(CompetitionVisibility.All))
            {
                results = results.Where(x => search.Visibilities.Contains(x.Data.CompetitionVisibility));
            }

            // The two price checks are an overlap test. A competition matches when its range from
            // MinimumEntryFree to MaximumEntryFee meets the range from PriceFrom to PriceTo; for
            // example, fees 10 to 30 match a PriceFrom of 20.
            if (search.PriceFrom.HasValue)
            {
                results = results.Where(x => x.Data.MaximumEntryFee >= search.PriceFrom.Value);
            }

            if (search.PriceTo.HasValue)
            {
                results = results.Where(x => x.Data.MinimumEntryFree <= search.PriceTo.Value);
            }

            // The first rule sorts, later rules break ties.
            IOrderedEnumerable<DistanceSortSearchResult<CompetitionDetail>> ordered = null;
            foreach (var rule in search.SortArray ?? new SortRule[0])
            {
                // Sort names are matched case-insensitively, and unknown or null rules are
                // skipped. A missing distance becomes double.MaxValue, so those results sort last.
                Func<DistanceSortSearchResult<CompetitionDetail>, object> key = rule?.SortBy?.ToLowerInvariant() switch
                {
                    "distance" => x => x.Distance ?? double.MaxValue,
                    "entryfee" => x => x.Data.MinimumEntryFree,
                    "title" => x => x.Data.Title ?? string.Empty,
                    "starttime" => x => x.Data.StartTimeUtc,
                    _ => null
                };
                if (key != null)
                {
                    // If no rule is recognised, ordered stays null and the filtered results keep
                    // the order in which they were fetched.
                    ordered = ordered == null ? results.OrderBy(key) : ordered.ThenBy(key);
                }
            }

            // Page is 1-based: Page 2 with 20 per page skips 20 of the filtered results and takes
            // the next 20.
            return (ordered ?? results).Skip((search.Page - 1) * search.RecordsPerPage).Take(search.RecordsPerPage).ToList();
        }
    }
}
