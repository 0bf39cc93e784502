/*
 * Extension methods that turn a paged, distance-sorted competition search result into a list
 * ordered by ascending distance, either keeping the distance wrappers or keeping only the
 * competition details.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    public static class CompetitionSearchResultExtensions
    {
        public static IList<DistanceSortSearchResult<CompetitionDetail>> GetDistanceSortResults(this PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail> searchResults)
        {
            if (searchResults == null)
            {
                return null;
            }

            // OrderBy is stable, so ties keep their paged order: distances 5, 2, 2 give 2, 2, 5. A
            // null Items list yields null, not an empty list.
            return searchResults.Items?.OrderBy(x => x.Distance)?.ToList();
        }

        public static IList<CompetitionDetail> GetCompetitionResults(this PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail> searchResults)
        {
            if (searchResults == null)
            {
                return null;
            }

            return searchResults.Items?.OrderBy(x => x.Distance)?.Select(x => x.Data)?.ToList();
        }
    }
}
