/*
 * Manages side game challenges: reading one by id or by challenge type and reference id, creating
 * one for casual play, adding stakes and buy-ins, dismissing stakes, deleting a challenge or one
 * buy-in, and fetching results for a shared scorecard.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// Results are read by shared scorecard id rather than challenge id, so a caller holding only a
/// challenge id cannot fetch them here.
/// </summary>
public interface ISideGameChallengesService
{
	/// <summary>
	/// Gets the requested SideGameChallenge.
	/// </summary>
	/// <param name="challengeId">Unique identifier of the challenge.</param>
	Task<Challenge> GetSideGameChallengeAsync(int challengeId);
	
	/// <summary>
	/// Gets the requested SideGameChallenge.
	/// </summary>
	/// <param name="challengeType">Challenge Type</param>
	/// <param name="referenceId">
	/// CasualPlay = SharedScorecardId.
	/// Tournament = TournamentId.
	/// </param>
	Task<Challenge> GetSideGameChallengeAsync(ChallengeType challengeType, int referenceId);
	
	/// <summary>
	/// Deletes the specified Side Game Challenge.
	/// </summary>
	/// <param name="challengeId">Unique identifier of the challenge.</param>
	Task DeleteSideGameChallengeAsync(int challengeId);
	/// <summary>
	/// Removes one player's buy-in from the challenge; the player is named by golf outing player
	/// id.
	/// </summary>
	Task DeleteSideGameChallengeBuyInAsync(int challengeId, int golfOutingPlayerId);
	
	/// <summary>
	/// Creates a new SideGameChallenge in casual.
	/// </summary>
	/// <param name="request">Required information to create a SideGameChallenge</param>
	/// <returns>The updated SideGameChallenge</returns>
	Task<Challenge> CreateSideGameChallengeAsync(CreateCasualPlaySideGameChallengeRequest request);
	
	/// <summary>
	/// Posts a new Stake on an existing SideGameChallenge. <para/>Use this to create a stake on an existing side game challenge.
	/// </summary>
	/// <param name="challengeId">Unique identifier of the challenge.</param>
	/// <param name="request">Required information to create a SideGameChallengeStake</param>
	Task CreateSideGameChallengeStakeAsync(int challengeId, CreateSideGameChallengeStakeRequest request);
	/// <summary>
	/// Buys into an existing challenge with a BuyInChallengeStakesRequest, unlike
	/// CreateSideGameChallengeStakeAsync, which takes a stake request.
	/// </summary>
	Task CreateSideGameChallengeBuyInAsync(int challengeId, BuyInChallengeStakesRequest request);
	/// <summary>
	/// Dismisses stakes on the challenge as the request describes; the call returns nothing.
	/// </summary>
	Task DismissSideGameChallengeStakesAsync(int challengeId, DismissChallengeStakesRequest request);

	/// <summary>
	/// Asynchronously retrieves a list of game challenge results.
	/// </summary>
	/// <param name="sharedScorecardId">The unique identifier of the shared scorecard.</param>
	/// <returns>The list of game challenge results.</returns>
	Task<GameChallengeResultsResponse> GetGameChallengeResults(int sharedScorecardId);
}
