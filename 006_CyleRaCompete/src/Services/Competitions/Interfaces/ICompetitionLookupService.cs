using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.Services.Competitions.Interfaces
{
	/// <summary>
	/// Lists the golfer's own competitions and searches competitions near a place. </summary>
	public interface ICompetitionLookupService
	{
		Task<List<CompetitionDetail>> GetMyCompetitionsAsync(CompetitionLookupQuery lookupQuery);

		Task<IList<DistanceSortSearchResult<CompetitionDetail>>> GetNearbyCompetitionsAsync(NearbyCompetitionSearch searchQuery);

		Task<IList<DistanceSortSearchResult<CompetitionDetail>>> GetNearbyCompetitionsAsync(GraphCompetitionSearchQuery searchQuery);

		/// <summary>
		/// Searches competitions around a place with the search screen's filters and sort rules. </summary>
		Task<IList<DistanceSortSearchResult<CompetitionDetail>>> SearchLookUpCompetitions(CompetitionDistSearch search);
	}
}
