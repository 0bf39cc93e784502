/*
 * Filters competitions around a coordinate within Distance measured in DistanceUnit, and narrows
 * them by start dates, spare capacity, status, host country and whether the caller joined or
 * created them, with results paged.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class SearchCompetitionsByGeoLocationRequest
    {
        public PagingParameter Paging { get; set; }
        public GeoCoordinate GeoCoordinate { get; set; }
        public DateRange CompetitionStartDateRange { get; set; }
        /// <summary>
        /// Null applies no capacity minimum.
        /// </summary>
        public int? MinimumAvailableCapacity { get; set; }
        public bool ExcludeJoinedCompetitions { get; set; }
        public bool ExcludeCreatedCompetitions { get; set; }
        public CompetitionStatus[] CompetitionStatuses { get; set; }
        /// <summary>
        /// Distance has no meaning without DistanceUnit; the two are read together.
        /// </summary>
        public double Distance { get; set; }
        public DistanceUnit DistanceUnit { get; set; }
        public int EntriesToFetch { get; set; }
        public long? CustomerIdFilter { get; set; }
        public string HostCountry { get; set; }
    }
}
