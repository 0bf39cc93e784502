using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    /// <summary>
    /// The side game challenges service implementation.
    /// </summary>
    public class SideGameChallengesService : BaseGraphService, ISideGameChallengesService
    {
        /// <summary>
        /// Gets the side game challenges api.
        /// </summary>
        /// <value>The side game challenges api.</value>
        protected ISideGameChallengesApi SideGameChallengesApi { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SideGameChallengesService"/> class.
        /// </summary>
        /// <param name="sideGameChallengesApi">The side game challenges api.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when one or more required arguments are null.
        /// </exception>
        public SideGameChallengesService(ISideGameChallengesApi sideGameChallengesApi)
        {
            // The API is required; a null value throws at construction.
            SideGameChallengesApi = sideGameChallengesApi ?? throw new ArgumentNullException(nameof(sideGameChallengesApi));
        }

        /// <summary>
        /// Gets The Side Game Challenge
        /// </summary>
        /// <param name="challengeId">The challenge unique id</param>
        /// <returns>The result of the <b>Task</b> contains the side game challenge.</returns>
        public async Task<Challenge> GetSideGameChallengeAsync(int challengeId)
        {
            // Looks up a challenge by its own id; the overload below finds one through the entity
            // it belongs to.
            return await GetHttpRequestResult(async () => await SideGameChallengesApi.GetSideGameChallengeAsync(challengeId));
        }

        /// <summary>
        /// Overload that finds a challenge through the id of the entity it is attached to rather
        /// than by the challenge's own id.
        /// </summary>
        public async Task<Challenge> GetSideGameChallengeAsync(ChallengeType challengeType, int referenceId)
        {
            // The enum is sent as its underlying integer, so reordering or renumbering
            // ChallengeType members changes which challenge kind the server receives.
            return await GetHttpRequestResult(async () => await SideGameChallengesApi.GetSideGameChallengeByReferenceAsync((int)challengeType, referenceId));
        }

        public async Task DeleteSideGameChallengeAsync(int challengeId)
        {
            await GetHttpRequestResult(async () => await SideGameChallengesApi.DeleteSideGameChallengeAsync(challengeId));
        }

        /// <summary>
        /// A buy-in is identified by both the challenge and the outing player, so both ids are
        /// required to remove it.
        /// </summary>
        public async Task DeleteSideGameChallengeBuyInAsync(int challengeId, int golfOutingPlayerId)
        {
            await GetHttpRequestResult(async () => await SideGameChallengesApi.DeleteSideGameChallengeBuyInAsync(challengeId, golfOutingPlayerId));
        }

        public async Task<Challenge> CreateSideGameChallengeAsync(CreateCasualPlaySideGameChallengeRequest request)
        {
            return await GetHttpRequestResult(async () => await SideGameChallengesApi.CreateSideGameChallengeAsync(request));
        }

        /// <summary>
        /// Adds a stake to an existing challenge; the created stake is not returned to the caller.
        /// </summary>
        public async Task CreateSideGameChallengeStakeAsync(int challengeId, CreateSideGameChallengeStakeRequest request)
        {
            await GetHttpRequestResult(async () => await SideGameChallengesApi.CreateSideGameChallengeStakeAsync(challengeId, request));
        }

        /// <summary>
        /// Buys in to the stakes of the challenge; the response value is discarded.
        /// </summary>
        public async Task CreateSideGameChallengeBuyInAsync(int challengeId, BuyInChallengeStakesRequest request)
        {
            await GetHttpRequestResult(async () => await SideGameChallengesApi.CreateSideGameChallengeBuyInAsync(challengeId, request));
        }

        /// <summary>
        /// Dismisses stakes on the challenge as described by the request; no result is returned.
        /// </summary>
        public async Task DismissSideGameChallengeStakesAsync(int challengeId, DismissChallengeStakesRequest request)
        {
            await GetHttpRequestResult(async () => await SideGameChallengesApi.DismissSideGameChallengeStakesAsync(challengeId, request));
        }

        public async Task<GameChallengeResultsResponse> GetGameChallengeResults(int sharedScorecardId)
        {
            // This call is not wrapped in GetHttpRequestResult, so it gets none of the response
            // handling the other methods share, and API exceptions reach the caller directly.
            return await SideGameChallengesApi.GetGameChallengeResults(sharedScorecardId);
        }
    }
}
