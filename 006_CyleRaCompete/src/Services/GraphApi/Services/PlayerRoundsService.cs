using CyleRa.Compete.Library.HttpResponse;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Refit;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    /// <summary>
    /// The player rounds service.
    /// </summary>
    public class PlayerRoundsService : BaseGraphService, IPlayerRoundsService
    {
        /// <summary>
        /// Gets the player rounds api.
        /// </summary>
        /// <value>The player rounds api.</value>
        protected IPlayerRoundsApi PlayerRoundsApi { get; }

        /// <summary>
        /// Caches responses from the server containing a shared scorecard.
        /// </summary>
        /// <value>The cache instance containing the responses from the server.</value>
        protected HttpResourceCache<int, ResponseWrapper<SharedScorecard>> ScorecardCache { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerRoundsService"/> class.
        /// </summary>
        /// <param name="playerRoundsApi">The player rounds api.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when one or more required arguments are null.
        /// </exception>
        public PlayerRoundsService(IPlayerRoundsApi playerRoundsApi)
        {
            // A null API throws here at construction rather than as a null reference on the first
            // request.
            PlayerRoundsApi = playerRoundsApi ?? throw new ArgumentNullException(nameof(playerRoundsApi));
            // The cache is created per service instance and is never given to a request below, so
            // shared scorecard responses are not cached by any method shown here.
            ScorecardCache = new HttpResourceCache<int, ResponseWrapper<SharedScorecard>>();
        }

        /// <summary>
        /// Create a new player round
        /// </summary>
        /// <param name="request">The construct used to create a new player round</param>
        public async Task<PlayerRound> CreatePlayerRoundAsync(CreatePlayerRoundRequest request)
        {
            // Every call goes through GetHttpRequestResult so that the base service handles the
            // HTTP response the same way for all endpoints, instead of each method reading it
            // itself.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.CreatePlayerRoundAsync(request));
        }

        /// <summary>
        /// Posts a guest round against an existing player round, whose id is passed separately from
        /// the request body.
        /// </summary>
        public async Task<PlayerRound> CreateGuestPlayerRoundAsync(int playerRoundId, AddGuestRoundRequest request)
        {
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.CreateGuestPlayerRoundAsync(playerRoundId, request));
        }


        /// <summary>
        /// Gets the player round detail asynchronous.
        /// </summary>
        /// <param name="playerRoundId">The player round identifier.</param>
        /// <param name="competitionId">The competition id to load scorecard visibility.</param>
        /// <param name="pointGamePresetId">Optional requested point game preset id.</param>
        /// <returns>Task&lt;PlayerRound&gt;.</returns>
        public async Task<PlayerRound> GetPlayerRoundDetailAsync(int playerRoundId, int? competitionId = null, int? pointGamePresetId = null)
        {
            // The competition id and preset id are passed through as given; null leaves the choice
            // to the API.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.GetPlayerRoundAsync(playerRoundId, competitionId, pointGamePresetId));
        }

        /// <summary>
        /// Get The Player Rounds for the player asynchronous.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="recordsPerPage">The records per page.</param>
        /// <returns>Task&lt;PagingResult&lt;PlayerRoundSummary&gt;&gt;.</returns>
        public async Task<PagingResult<PlayerRoundSummary>> GetPlayerRoundsAsync(int page, int recordsPerPage, bool? finalizedRoundsOnly = null)
        {
            // A null finalizedRoundsOnly is passed through as null, so the filter is left to the
            // server rather than forced to true or false.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.GetPlayerRoundsAsync(page, recordsPerPage, finalizedRoundsOnly));
        }

        /// <summary>
        /// Updates the player round asynchronous.
        /// </summary>
        /// <param name="playerRoundId">The player round identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;PlayerRound&gt;.</returns>
        public async Task<PlayerRound> UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request, int? competitionId = null)
        {
            // The API takes competitionId before the request body, the reverse of this method's
            // parameters, so the arguments are reordered here.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.UpdatePlayerRoundAsync(playerRoundId, competitionId, request));
        }

        /// <summary>
        /// The Refit attributes on this service method only matter on the interface; the call below
        /// passes the values by position.
        /// </summary>
        public async Task<PlayerRoundDetail> AddGuestRoundAsync([AliasAs("playerRoundId")] int playerRoundId, [Body] AddGuestRoundRequest request)
        {
            // The type argument is given explicitly so the wrapped call resolves to a
            // PlayerRoundDetail result.
            return await GetHttpRequestResult<PlayerRoundDetail>(async () => await PlayerRoundsApi.AddGuestRoundAsync(playerRoundId, request));
        }

        /// <summary>
        /// Updates the player round scores asynchronous.
        /// </summary>
        /// <param name="playerRoundId">The player round identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;PlayerRound&gt;.</returns>
        public async Task<PlayerRound> UpdatePlayerRoundHoleScoresAsync(int playerRoundId, SetHoleScoreRequest request, int? competitionId = null)
        {
            // As with the update, competitionId moves ahead of the request body in the API call.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.UpdatePlayerRoundHoleScoresAsync(playerRoundId, competitionId, request));
        }

        /// <summary>
        /// Resets the player round scores asynchronous.
        /// </summary>
        /// <param name="playerRoundId">The player round identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;PlayerRound&gt;.</returns>
        public async Task<PlayerRound> ResetPlayerRoundHoleScoresAsync(int playerRoundId, ResetHoleScoresRequest request, int? competitionId = null)
        {
            // Same argument order as the score update: round id, competition id, then the reset
            // request.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.ResetPlayerRoundHoleScoresAsync(playerRoundId, competitionId, request));
        }

        /// <summary>
        /// Updates the player round as finalized asynchronous.
        /// </summary>
        /// <param name="playerRoundId">The player round identifier.</param>
        /// <returns>Task.</returns>
        public async Task<PlayerRound> FinalizePlayerRoundAsync(int playerRoundId, int? competitionId = null)
        {
            // Finalizing sends no body; only the round id and optional competition id are passed.
            return await GetHttpRequestResult(async () => await PlayerRoundsApi.FinalizePlayerRoundAsync(playerRoundId, competitionId));
        }

        /// <summary>
        /// Removes one player round from a shared scorecard, so both ids are required; the response
        /// value is discarded.
        /// </summary>
        public async Task DeleteSharedScorecardPlayerRoundAsync(int sharedScorecardId, int playerRoundId)
        {
            await GetHttpRequestResult(async () => await PlayerRoundsApi.DeleteSharedScorecardPlayerRoundAsync(sharedScorecardId, playerRoundId));
        }

        /// <summary>
        /// Accepts a shared scorecard invitation by player round id; the response content is
        /// ignored.
        /// </summary>
        public async Task AcceptSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            await GetHttpRequestResult(async () => await PlayerRoundsApi.AcceptSharedScorecardPlayerRoundAsync(playerRoundId));
        }

        /// <summary>
        /// Rejects the shared scorecard invitation for the given round; the response content is
        /// ignored.
        /// </summary>
        public async Task RejectSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            await GetHttpRequestResult(async () => await PlayerRoundsApi.RejectSharedScorecardPlayerRoundAsync(playerRoundId));
        }

        /// <summary>
        /// The API name marks this as a soft delete, unlike a hard delete; any value it returns is
        /// ignored here.
        /// </summary>
        public async Task SoftDeletePlayerRoundAsync(int playerRoundId)
        {
            await GetHttpRequestResult(async () => await PlayerRoundsApi.SoftDeletePlayerRoundAsync(playerRoundId));
        }
    }
}
