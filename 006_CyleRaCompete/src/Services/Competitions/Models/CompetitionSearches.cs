/*
 * Query shapes for finding competitions: a lookup, a search near a location, a search by place
 * name, and a Graph geo-search request that adds a customer filter and an entry count.
 */
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.Competitions.Models
{
    public class CompetitionLookupQuery : SearchQuery
    {
        /// <summary>
        /// Defaults to current or future competitions unless the caller sets another scope.
        /// </summary>
        public CompetitionScope Scope { get; set; } = CompetitionScope.CurrentOrFuture;

        public int? EntriesToFetch { get; set; }
    }

    public class NearbyCompetitionSearch : GeoSearchQuery
    {
        public string CustomerIdFilter { get; set; }

        public string HostCountry { get; set; } 
    }

    public class NamedCompetitionSearch : SearchQuery
    {
        public string LocationName { get; set; }
    }
    
    public class GraphCompetitionSearchQuery : SearchCompetitionsByGeoLocationRequest
    {
        public string CustomerIdFilter { get; set; }

        public int? EntriesToFetch { get; set; }
    }
}
