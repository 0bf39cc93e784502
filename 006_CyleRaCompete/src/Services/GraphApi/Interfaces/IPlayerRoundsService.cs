/*
 * Creates, reads, edits, scores, finalizes and deletes player rounds, including guest rounds and
 * rounds on shared scorecards. Most calls take the integer player round id. Detail edits, hole
 * score updates, score resets and finalization also take an optional competition id that ties the
 * change to a competition. Rounds come back as PlayerRound, a guest added to a round as
 * PlayerRoundDetail, and the list as paged PlayerRoundSummary items.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// Two calls add a guest from an AddGuestRoundRequest and the host round id:
/// CreateGuestPlayerRoundAsync returns a PlayerRound and AddGuestRoundAsync a PlayerRoundDetail.
/// The nullable defaults pass null, so GetPlayerRoundsAsync without finalizedRoundsOnly passes null
/// rather than false. A finalized round can no longer change, so FinalizePlayerRoundAsync comes
/// after the last score update for that round. DeleteSharedScorecardPlayerRoundAsync needs both the
/// shared scorecard id and the player round id, while accepting or rejecting needs only the round
/// id.
/// </summary>
public interface IPlayerRoundsService
{
	/// <summary>
	/// Creates a new player round for the currently authenticated player. If the Id of the associated course is not specified, the API will attempt to find a course automatically using the coordinates, and return it in the round object.
	/// </summary>
	/// <param name="request">Request to create a new player round.</param>
	/// <returns>Player's PlayerRound detail.</returns>
	Task<PlayerRound> CreatePlayerRoundAsync(CreatePlayerRoundRequest request);

	/// <summary>
	/// Creates a new player round for a specified guest without requiring the guest to have a Cylera profile.
	/// </summary>
	/// <param name="playerRoundId"> Id of hosting PlayerRound in which guest round is created in </param>
	/// <param name="request">Request to create a new player round.</param>
	/// <returns>Guest's PlayerRound detail.</returns>
	Task<PlayerRound> CreateGuestPlayerRoundAsync(int playerRoundId, AddGuestRoundRequest request);

	/// <summary>
	/// Returns all PlayerRounds for this user or Guest.
	/// </summary>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch size</param>
	/// <param name="finalizedRoundsOnly">Filter out not finalized rounds (when sent value is True)</param>
	/// <returns>Paged player rounds.</returns>
	Task<PagingResult<PlayerRoundSummary>> GetPlayerRoundsAsync(int page, int recordsPerPage, bool? finalizedRoundsOnly = null);

	/// <summary>
	/// Gets detail for the specified player round. Can optionally include games.
	/// </summary>
	/// <param name="playerRoundId">Player round Id.</param>
	/// <param name="competitionId">Optional filter for competition games.</param>
	/// <param name="pointGamePresetId">Optional presetId to initialize the games with.</param>
	/// <returns>Player's PlayerRound detail.</returns>
	Task<PlayerRound> GetPlayerRoundDetailAsync(int playerRoundId, int? competitionId = null, int? pointGamePresetId = null);

	/// <summary>
	/// Updates Detail for the specified player round.
	/// </summary>
	/// <param name="playerRoundId">Player round Id.</param>
	/// <param name="request">Request to update the player round.</param>
	/// <param name="competitionId">Ignored if null, otherwise it determines the handicap used for calculating games.</param>
	/// <returns>Player's PlayerRound detail.</returns>
	Task<PlayerRound> UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request, int? competitionId = null);

	/// <summary>
	/// Add guest to a player round.
	/// </summary>
	/// <param name="playerRoundId">Player round Id.</param>
	/// <param name="request">Request with details for guest to add.</param>
	/// <returns>Guest's PlayerRound detail.</returns>
	Task<PlayerRoundDetail> AddGuestRoundAsync(int playerRoundId, AddGuestRoundRequest request);

	/// <summary>
	/// Updates existing hole scores for the specified Player Round ID.
	/// </summary>
	/// <param name="playerRoundId">Player round Id.</param>
	/// <param name="request">Request to hole score.</param>
	/// <param name="competitionId">Ignored if null, otherwise it determines the handicap used for calculating games and indicates the hole scoring amendment activity should be logged for this hole.</param>
	/// <returns> PlayerRound </returns>
	Task<PlayerRound> UpdatePlayerRoundHoleScoresAsync(
		int playerRoundId,
		SetHoleScoreRequest request,
		int? competitionId = null
	);
	
	/// <summary>
	/// Deletes all hole scores for the specified Player Round ID.
	/// </summary>
	/// <param name="playerRoundId">Player round Id</param>
	/// <param name="request">An empty request</param>
	/// <param name="competitionId">Ignored if null, otherwise it indicates that the hole scores reset activity should be logged for this round.</param>
	/// <returns>An empty response on success</returns>
	/// <remarks>Be careful, the rest call does not require JWT token. Do NOT assume no-required JWT means authentication isn't required.  PlayerRoundId is all you need to reset player's round score.</remarks>
	Task<PlayerRound> ResetPlayerRoundHoleScoresAsync(int playerRoundId, ResetHoleScoresRequest request, int? competitionId = null);

	/// <summary>
	/// Finalize the specified Player Round. After being Finalized the player round can no longer be modified.
	/// </summary>
	/// <param name="playerRoundId">Player round Id.</param>
	/// <param name="competitionId">Optional ID of the competition, if specified, the competition (and it's round) associated with the player round will be automatically updated if no error occurs.</param>
	/// <returns>Player's PlayerRound detail.</returns>
	Task<PlayerRound> FinalizePlayerRoundAsync(int playerRoundId, int? competitionId = null);

	/// <summary>
	/// Removes a guest own shared scorecard player round.
	/// </summary>
	/// <param name="sharedScorecardId">Id of the shared scorecard</param>
	/// <param name="playerRoundId">Id of the player round</param>
	Task DeleteSharedScorecardPlayerRoundAsync(int sharedScorecardId, int playerRoundId);

	/// <summary>
	/// Allows a golfer who owns a shared scorecard player round to accept that player round.
	/// This event will not change the computed outcome of a finished challenge.
	/// </summary>
	/// <param name="playerRoundId"> The Id of the player round</param>
	Task AcceptSharedScorecardPlayerRoundAsync(int playerRoundId);
	
	/// <summary>
	/// Allows the golfer who owns a shared scorecard player round to reject it.
	/// This event may change the computed outcome of a finished challenge.
	/// </summary>
	/// <param name="playerRoundId"> The Id of the player round</param>
	Task RejectSharedScorecardPlayerRoundAsync(int playerRoundId);

	/// <summary>
	/// Soft deletes a non active player round.
	/// </summary>
	/// <param name="playerRoundId">Id of the player round</param>
	Task SoftDeletePlayerRoundAsync(int playerRoundId);
}
