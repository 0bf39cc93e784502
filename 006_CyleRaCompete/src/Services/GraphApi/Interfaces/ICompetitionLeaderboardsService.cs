/*
 * Reads the leaderboard of one round in a competition division, a page at a time, and keeps the
 * current customer's followed players for a competition: adding, removing and paging through them.
 * Leaderboard rows come as IndividualLeaderBoardEntryBase items and followed players as
 * CustomerProfileSummary pages.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// The leaderboard needs competition, division and round ids together, all plain ints in that
/// order, so swapping two of them still compiles. Following a player takes a request object, while
/// unfollowing names the player by a customer id string.
/// </summary>
public interface ICompetitionLeaderboardsService
{
	/// <summary>
	/// Returns information about competition leader board for a given round. 
	/// </summary>
	/// <param name="competitionId"> A unique ID for a competition</param>
	/// <param name="divisionId">Division id</param>
	/// <param name="roundId">Round id</param>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <returns>A page of leader board entries for the competition</returns>
	Task<PagingResult<IndividualLeaderBoardEntryBase>> GetCompetitionLeaderboardAsync(
		int competitionId,
		int divisionId,
		int roundId,
		int page,
		int recordsPerPage
	);

	/// <summary>
	/// Adds the specified favorite golfer on this competition to the ‘Followed Players’ list for the currently authenticated customer.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="request">Create followed golfer request</param>
	Task AddFavoriteGolferAsync(int competitionId, CreateCompetitionFavoriteGolferRequest request);
	
	/// <summary>
	/// Removes the specified favorite golfer in on the Competition from the ‘Followed Players’ list for the currently authenticated customer.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="playerCustomerId">Id of the player customer profile to un-follow</param>
	Task RemoveFavoriteGolferAsync(int competitionId, string playerCustomerId);

	/// <summary>
	/// Retrieves the favorite golfers for the currently authenticated customer for the competition.
	/// </summary>
	/// <param name="competitionId">Competition id</param>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <returns> A page of the <see cref="CustomerProfileSummary"/> </returns>
	Task<PagingResult<CustomerProfileSummary>> GetCompetitionFavoriteGolfersAsync(
		int competitionId,
		int page,
		int recordsPerPage
	);
}
