/*
 * Declares the v2 scoring endpoints for player rounds and shared scorecards as a Refit interface,
 * and Refit turns each attribute into an HTTP call. Every endpoint is marked CustomerTokenHeader.
 * Round calls mostly return the updated PlayerRound wrapped in ResponseWrapper, and acceptance or
 * deletion calls return EmptyResponse. Nullable competition and preset ids go into the query
 * string only when set, so one method can serve both plain rounds and rounds played inside a
 * competition.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    public interface IPlayerRoundsApi
    {
        /// <summary>
        /// The [Body] request is serialized as the POST payload, and the response wraps the created
        /// PlayerRound.
        /// </summary>
        [Post("/api/v2/scoring/playerRounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> CreatePlayerRoundAsync([Body] CreatePlayerRoundRequest request);

        /// <summary>
        /// playerRoundId has no AliasAs, so Refit binds it to {playerRoundId} by its parameter
        /// name, and renaming the parameter would break that binding. This posts to the same route
        /// as AddGuestRoundAsync but reads the response as a PlayerRound instead of a
        /// PlayerRoundDetail.
        /// </summary>
        [Post("/api/v2/scoring/playerRounds/{playerRoundId}/guestRounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> CreateGuestPlayerRoundAsync(int playerRoundId, [Body] AddGuestRoundRequest request);

        /// <summary>
        /// A null finalizedRoundsOnly is left out of the query, and only a set value adds
        /// finalizedOnly=true or finalizedOnly=false.
        /// </summary>
        [Get("/api/v2/scoring/playerRounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<PlayerRoundSummary>>> GetPlayerRoundsAsync([AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("finalizedOnly")] bool? finalizedRoundsOnly = null);

        /// <summary>
        /// Both ids are optional in effect. For example, round 42 with competitionId 7 and a null
        /// preset id requests playerRounds/42?competitionId=7.
        /// </summary>
        [Get("/api/v2/scoring/playerRounds/{playerRoundId}?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> GetPlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId, [AliasAs("competitionId")] int? competitionId, [AliasAs("pointGamePresetId")] int? pointGamePresetId);


        /// <summary>
        /// The PATCH body carries the edits, and competitionId is appended to the query only when
        /// it is not null.
        /// </summary>
        [Patch("/api/v2/scoring/playerRounds/{playerRoundId}?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> UpdatePlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId, [AliasAs("competitionId")] int? competitionId, [Body] EditPlayerRoundRequest request);

        [Post("/api/v2/scoring/playerRounds/{playerRoundId}/guestRounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRoundDetail>> AddGuestRoundAsync([AliasAs("playerRoundId")] int playerRoundId, [Body]AddGuestRoundRequest request);

        /// <summary>
        /// The preset id is fixed in the route, so every call sends pointGamePresetId=1. Round 42
        /// with competitionId 7 becomes holes?pointGamePresetId=1&amp;competitionId=7, and with a
        /// null competitionId it becomes holes?pointGamePresetId=1.
        /// </summary>
        [Put("/api/v2/scoring/playerRounds/{playerRoundId}/holes?pointGamePresetId=1")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> UpdatePlayerRoundHoleScoresAsync([AliasAs("playerRoundId")] int playerRoundId, [AliasAs("competitionId")] int? competitionId, [Body] SetHoleScoreRequest request);

        /// <summary>
        /// Takes the same id pair as the hole-score update, and the ResetHoleScoresRequest body
        /// names what is to be reset.
        /// </summary>
        [Put("/api/v2/scoring/playerRounds/{playerRoundId}/holes/resetScore?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> ResetPlayerRoundHoleScoresAsync([AliasAs("playerRoundId")] int playerRoundId, [AliasAs("competitionId")] int? competitionId, [Body] ResetHoleScoresRequest request);

        /// <summary>
        /// Sends no body, only the round id in the route and the optional competitionId in the
        /// query.
        /// </summary>
        [Post("/api/v2/scoring/playerRounds/{playerRoundId}/finalize")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRound>> FinalizePlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId, [AliasAs("competitionId")] int? competitionId);

        /// <summary>
        /// Also sends the fixed pointGamePresetId=1. The type name is fully qualified to reach
        /// SharedScorecard inside its namespace of the same name.
        /// </summary>
        [Get("/api/v2/scoring/sharedScorecards/{sharedScorecardId}?pointGamePresetId=1")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard.SharedScorecard>> GetSharedScorecardAsync([AliasAs("sharedScorecardId")] int sharedScorecardId);

        /// <summary>
        /// Both ids are route segments, so this targets one round within one shared scorecard.
        /// </summary>
        [Delete("/api/v2/scoring/sharedScorecards/{sharedScorecardId}/rounds/{playerRoundId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeleteSharedScorecardPlayerRoundAsync([AliasAs("sharedScorecardId")] int sharedScorecardId, [AliasAs("playerRoundId")] int playerRoundId);

        /// <summary>
        /// Uses PUT on accept, while the reject call uses DELETE on reject for the same round id.
        /// </summary>
        [Put("/api/v2/scoring/playerRounds/{playerRoundId}/accept")]
        [CustomerTokenHeader]
        Task<EmptyResponse> AcceptSharedScorecardPlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId);

        [Delete("/api/v2/scoring/playerRounds/{playerRoundId}/reject")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RejectSharedScorecardPlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId);

        /// <summary>
        /// Sends a DELETE to the round's delete subpath and does not touch the bare round route.
        /// </summary>
        [Delete("/api/v2/scoring/playerRounds/{playerRoundId}/delete")]
        [CustomerTokenHeader]
        Task<EmptyResponse> SoftDeletePlayerRoundAsync([AliasAs("playerRoundId")] int playerRoundId);


        /// <summary>
        /// Hits the same URL as GetSharedScorecardAsync but returns the raw HttpResponseMessage, so
        /// the caller reads the status and body itself and Refit deserializes nothing.
        /// </summary>
        [Get("/api/v2/scoring/sharedScorecards/{sharedScorecardId}?pointGamePresetId=1")]
        [CustomerTokenHeader]
        Task<HttpResponseMessage> GetSharedScorecardRawAsync([AliasAs("sharedScorecardId")] int sharedScorecardId);
    }
}
