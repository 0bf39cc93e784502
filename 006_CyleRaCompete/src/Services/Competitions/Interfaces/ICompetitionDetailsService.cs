using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.Competitions.Interfaces
{
	/// <summary>
	/// Competition lookups enriched with course, round, division and entry data, and the actions
	/// a customer may take on a competition. </summary>
	public interface ICompetitionDetailsService : ICompetitionsService
	{
		/// <summary>
		/// Throws CompetitionNotFoundException when no competition has this id. </summary>
		Task<CompetitionMetadata> GetCompetitionDetailsAsync(int competitionId, bool expandDivisionSummary = false, int? entriesToFetch = null);

		/// <summary>
		/// Same as the id overload, looked up by the competition's search code. </summary>
		Task<CompetitionMetadata> GetCompetitionDetailsAsync(string searchCode, bool expandDivisionSummary = false, int? entriesToFetch = null);

		Task<CompetitionMetadata> GetCompetitionDetailsAsync(CompetitionDetail competition, bool expandDivisionSummary = false, int? entriesToFetch = null);

		/// <summary>
		/// The actions the customer may take on the competition, as a flag set. </summary>
		Task<CompetitionAction> GetAvailableActions(CompetitionMetadata competitionDetails, string customerId);

		/// <summary>
		/// One page of the competitions the current golfer created or joined, within the query's scope. </summary>
		Task<PagingResult<CompetitionDetail>> GetMyHostedCompetitionsUsageAllAsync(CompetitionLookupQuery lookupQuery);
	}
}
