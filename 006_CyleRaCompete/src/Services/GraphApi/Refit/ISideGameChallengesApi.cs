using CyleRa.Mobile.Services.MessageHandler.Refit;
using Golf.Abstractions;
using Refit;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Compete.Services.CoursePlay.Models;


namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Side game challenge and stake endpoints for the signed-in customer, addressed by challenge
    /// id or by challenge type and reference id.
    /// </summary>
    public interface ISideGameChallengesApi
    {
        /// <summary>
        /// Gets a challenge for a side game.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <returns>A task containing the response representing the game side challenge.</returns>	
        [Get("/api/v2/scoring/sideGameChallenges/{challengeId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<Challenge>> GetSideGameChallengeAsync([AliasAs("challengeId")] int challengeId);

        /// <summary>
        /// Gets a challenge for a side game by type.
        /// </summary>
        /// <param name="challengeType">The type of challenge.</param>
        /// <param name="referenceId">The unique identifier for the item being challenged.</param>
        /// <returns>A task containing the response representing the game side challenge.</returns>	
        [Get("/api/v2/scoring/sideGameChallenges/type/{challengeType}/{referenceId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<Challenge>> GetSideGameChallengeByReferenceAsync([AliasAs("challengeType")] int challengeType, [AliasAs("referenceId")] int referenceId);

        /// <summary>
        /// Deletes a challenge for a side game.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <returns>A task containing the response representing the empty response.</returns>	
        [Delete("/api/v2/scoring/sideGameChallenges/{challengeId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeleteSideGameChallengeAsync([AliasAs("challengeId")] int challengeId);

        /// <summary>
        /// Deletes buy in for a challenge for a side game.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <returns>A task containing the response representing the empty response.</returns>	
        [Delete("/api/v2/scoring/sideGameChallenges/{challengeId}/player/{golfOutingPlayerId}/stakes/buyIns/all")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeleteSideGameChallengeBuyInAsync([AliasAs("challengeId")] int challengeId, [AliasAs("golfOutingPlayerId")] int golfOutingPlayerId);

        /// <summary>
        /// Creates a challenge for a side game.
        /// </summary>
        /// <param name="request">The request containing the challenge details.</param>
        /// <returns>A task containing the response representing the side game challenge.</returns>	
        [Post("/api/v2/scoring/sideGameChallenges/create/casualPlaySideGame")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<Challenge>> CreateSideGameChallengeAsync([Body]CreateCasualPlaySideGameChallengeRequest request);

        /// <summary>
        /// Creates a stake for a side game.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <param name="request">The request containing the stake details.</param>
        /// <returns>A task containing the response representing the empty response.</returns>	
        [Post("/api/v2/scoring/sideGameChallenges/{challengeId}/stakes")]
        [CustomerTokenHeader]
        Task<EmptyResponse> CreateSideGameChallengeStakeAsync([AliasAs("challengeId")] int challengeId, [Body]CreateSideGameChallengeStakeRequest request);

        /// <summary>
        /// Puts the challenge for a side game into the buy in side of the challenge.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <param name="request">The request containing the challenge buy in details.</param>
        /// <returns>A task containing the response representing the empty response.</returns>	
        [Post("/api/v2/scoring/sideGameChallenges/{challengeId}/buyIn")]
        [CustomerTokenHeader]
        Task<EmptyResponse> CreateSideGameChallengeBuyInAsync([AliasAs("challengeId")] int challengeId, [Body]BuyInChallengeStakesRequest request);

        /// <summary>
        /// Dismisses a stake from within a challenge for a side game.
        /// </summary>
        /// <param name="challengeId">The unique identifier for the challenge.</param>
        /// <param name="request">The request containing the stake to remove details.</param>
        /// <returns>A task containing the response representing the empty response.</returns>	
        [Put("/api/v2/scoring/sideGameChallenges/{challengeId}/stakes/dismiss")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DismissSideGameChallengeStakesAsync([AliasAs("challengeId")] int challengeId, [Body] DismissChallengeStakesRequest request);

        /// <summary>
        /// Returns GameChallengeResultsResponse directly, with no ResponseWrapper;
        /// sharedScorecardId has no AliasAs, so its name must keep matching the route placeholder.
        /// </summary>
        [Get("/api/v2/scoring/sideGameChallenges/sharedScorecard/{sharedScorecardId}/results")]
        [CustomerTokenHeader]
        Task<GameChallengeResultsResponse> GetGameChallengeResults(int sharedScorecardId);
    }
}
