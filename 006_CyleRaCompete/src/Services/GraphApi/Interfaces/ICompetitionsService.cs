/*
 * Reads, creates, updates, closes, cancels and searches competitions, and lists the ones the
 * current golfer created or joined. Competitions come back as CompetitionDetail throughout, and
 * division updates as CompetitionDivisionSummary. The search is by geolocation and returns
 * distance-ordered paged results.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// Two overload pairs are chosen by argument type. GetCompetitionDetailAsync takes an int id or a
/// string search code, so a null literal can only pick the string overload. CreateCompetitionAsync
/// takes a simple-format or a full request; both are reference types, so a null literal there is
/// ambiguous and does not compile. GetCreatedOrJoinedCompetitions needs UTC start and end dates,
/// and leaving out competitionStatuses passes null, which is not the same as an empty array.
/// </summary>
public interface ICompetitionsService
{
	/// <summary>
	/// Gets details for a specific competition.
	/// </summary>
	/// <param name="competitionId"> Competition Id</param>
	/// <returns> CompetitionDetail </returns>
	Task<CompetitionDetail> GetCompetitionDetailAsync(int competitionId);
	
	/// <summary>
	/// Gets details for a specific competition.
	/// </summary>
	/// <param name="searchCode"> Competition search code</param>
	/// <returns> CompetitionDetail </returns>
	Task<CompetitionDetail> GetCompetitionDetailAsync(string searchCode);

	/// <summary>
	/// Creates a new Simple Format competition.
	/// </summary>
	/// <param name="competitionRequest">Request to create a competition.</param>
	/// <returns>CompetitionDetail</returns>
	Task<CompetitionDetail> CreateCompetitionAsync(CreateSimpleCompetitionRequest competitionRequest);

	/// <summary>
	/// Creates a new competition.
	/// </summary>
	/// <param name="competitionRequest">Request to create a competition.</param>
	/// <returns>CompetitionDetail</returns>
	Task<CompetitionDetail> CreateCompetitionAsync(CreateCompetitionRequest competitionRequest);

	/// <summary>
	/// Updates a competition.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="competitionRequest">Request to update a competition.</param>
	/// <returns>CompetitionDetail</returns>
	Task<CompetitionDetail> UpdateCompetitionAsync(int competitionId, UpdateCompetitionRequest competitionRequest);

	/// <summary>
	/// Updates an existing competition division
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="divisionId">Division id</param>
	/// <param name="divisionRequest">Request to update a competition division.</param>
	/// <returns>CompetitionDivisionSummary</returns>
	Task<CompetitionDivisionSummary> UpdateCompetitionDivisionAsync(
		int competitionId,
		int divisionId,
		UpdateCompetitionDivisionRequest divisionRequest);

	/// <summary>
	/// Closes an existing competition.
	/// </summary>
	/// <param name="competitionId">Competiton id</param>
	/// <returns>CompetitionDetail</returns>
	Task<CompetitionDetail> CloseCompetitionAsync(int competitionId);

	/// <summary>
	/// Cancels an existing competition.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <returns>CompetitionDetail</returns>
	Task<CompetitionDetail> CancelCompetitionAsync(int competitionId);

	/// <summary>
	/// Searches competitions by geolocation
	/// </summary>
	/// <param name="searchQuery">Search criteria</param>
	/// <returns>List of competitions ordered by distance from reference point</returns>
	Task<PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail>> SearchCompetitionsAsync(
		SearchCompetitionsByGeoLocationRequest searchQuery
	);

	/// <summary>
	/// Get the competitions the current golfer has created or joined
	/// </summary>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch size</param>
	/// <param name="dateRangeStartUtc">Start date UTC</param>
	/// <param name="dateRangeEndUtc">End date UTC</param>
	/// <param name="competitionStatuses">An optional filter for competition status</param>
	/// <returns>The paged results</returns>
	Task<PagingResult<CompetitionDetail>> GetCreatedOrJoinedCompetitions(
		int page,
		int recordsPerPage,
		DateTime dateRangeStartUtc,
		DateTime dateRangeEndUtc,
		CompetitionStatus[] competitionStatuses = null
	);
}
