/*
 * Manages entries in competition divisions: entering, reading the current user's entries, paging
 * through all entries of a division, withdrawing and disqualifying. An entry is found by
 * competition id together with division id. Entering, reading one's own entries and withdrawing
 * act for the current user, while disqualification names the customer explicitly. Pages come back
 * as PagingResult.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// GetMyCompetitionEntryAsync takes the whole CompetitionDetail, where every other call takes the
/// integer competition id. In GetAllCompetitionEntriesAsync, isWithdrawn and isDisqualified are
/// nullable, so null is a third state apart from true and false, and both default to null. A caller
/// who wants only one kind of entry must pass the flag explicitly. Competition and division ids are
/// ints throughout, but the customer id in DisqualifyCompetitionEntryAsync is a string.
/// </summary>
public interface ICompetitionEntriesService
{
    /// <summary>
    /// Creates a competition entry for the current user.
    /// </summary>
    /// <param name="competitionId"> Competition id </param>
    /// <param name="divisionId"> Division id </param>
    /// <param name="request"> Request to update the entry.</param>
    /// <returns>CompetitionDivisionEntry</returns>
    Task<CompetitionDivisionEntry> CreateCompetitionEntryAsync(
	    int competitionId,
	    int divisionId,
	    EnterCompetitionRequest request);
	
	/// <summary>
	/// Gets the current user's entries for a competition.
	/// </summary>
	/// <param name="competitionId"> Competition id </param>
	/// <returns>A list of the current user's competition entries</returns>
	Task<IList<CompetitionDivisionEntry>> GetMyCompetitionEntriesAsync(int competitionId);

	/// <summary>
	/// Gets the current user's entry in one division of a competition.
	/// </summary>
	/// <param name="competition"> The competition </param>
	/// <param name="divisionId"> Division id </param>
	/// <returns>The entry, withdrawn or disqualified ones included; null when the user has none</returns>
	Task<CompetitionDivisionEntry> GetMyCompetitionEntryAsync(CompetitionDetail competition, int divisionId);

	/// <summary>
	/// Gets the entries of a competition division.
	/// </summary>
	/// <param name="competitionId">Competition id </param>
	/// <param name="divisionId">Division id </param>
	/// <param name="page"> Requested page index </param>
	/// <param name="recordsPerPage"> Requested results count </param>
	/// <param name="isWithdrawn"> Filtering flag </param>
	/// <param name="isDisqualified"> Filtering flag </param>
	/// <returns> A page of entries for the competition division </returns>
	Task<PagingResult<CompetitionDivisionEntry>> GetAllCompetitionEntriesAsync(
		int competitionId,
		int divisionId,
		int page,
		int recordsPerPage,
		bool? isWithdrawn = null,
		bool? isDisqualified = null);

	/// <summary>
	/// Withdraws a competition entry.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="divisionId">Division id</param>
	/// <returns>CompetitionDivisionEntry</returns>
	Task<CompetitionDivisionEntry> WithdrawCompetitionEntryAsync(int competitionId, int divisionId);

	/// <summary>
	/// Disqualifies a competition entry.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="divisionId">Division id</param>
	/// <param name="customerId">Customer id</param>
	/// <returns>CompetitionDivisionEntry</returns>
	Task<CompetitionDivisionEntry> DisqualifyCompetitionEntryAsync(int competitionId, int divisionId, string customerId);
}
