/*
 * Declares the Refit client for golf outings and the resources nested under them: players, rounds,
 * tee groups, player rounds and side games. The routes follow that nesting, so a call about a
 * round or a tee group needs the id of every parent in its path. None of the GET methods carries
 * RequireAuthentication, while most but not all of the writing methods do. Every method sends the
 * same header built from the two RefitHelpers constants.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Refit;
using Shared.Services.GraphApi.Refit.Scoring;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit.Scoring
{
    public interface IGolfOutingsApi : ICyleRaRefitBaseApiClient
    {
        [Post("/2023-05/golfOutings")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfOutingDetail>> CreateGolfOutingAsync(CreateGolfOutingRequest request);

        [Get("/2023-05/golfOutings/{golfOutingId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfOutingDetail>> GetGolfOutingAsync(int golfOutingId);

        /// <summary>
        /// page and recordsPerPage have no defaults here, unlike the course searches, so every
        /// caller must pass both.
        /// </summary>
        [Get("/2023-05/golfOutings/{golfOutingId}/players")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<PagingResult<GolfOutingPlayer>>> GetGolfOutingPlayersAsync(int golfOutingId, int page, int recordsPerPage);

        /// <summary>
        /// Marked RequireAuthentication, unlike RemovePlayerFromGolfOutingAsync below, which works
        /// on the same players collection.
        /// </summary>
        [Post("/2023-05/golfOutings/{golfOutingId}/players")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<GolfOutingPlayer>> AddPlayersToGolfOutingAsync(int golfOutingId, AddGolfOutingPlayerRequest request);

        [Delete("/2023-05/golfOutings/{golfOutingId}/players/{playerId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfOutingPlayer>> RemovePlayerFromGolfOutingAsync(int golfOutingId, int playerId);

        /// <summary>
        /// The result type is a PagingResult, but no page or size is sent, so the server decides
        /// which page comes back.
        /// </summary>
        [Get("/2023-05/golfOutings/{golfOutingId}/rounds")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<PagingResult<GolfOutingRoundSummary>>> GetGolfOutingRounds(int golfOutingId);

        [Post("/2023-05/golfOutings/{golfOutingId}/rounds")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<GolfOutingRoundDetail>> CreateGolfOutingRound(int golfOutingId, CreateGolfOutingRoundRequest request);

        [Get("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfOutingRoundDetail>> GetGolfOutingRound(int golfOutingId, int golfOutingRoundId);

        [Post("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<GolfOutingRoundTeeGroup>> CreateTeeGroup(int golfOutingId, int golfOutingRoundId, CreateGolfOutingRoundTeeGroupRequest request);

        /// <summary>
        /// Returns a bare EmptyResponse rather than a ResponseWrapper, as UpdateTeeGroup and
        /// AssignPlayersToTeeGroup also do, so callers get no wrapper to inspect.
        /// </summary>
        [Delete("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/{teeGroupId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<EmptyResponse> RemoveTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId);

        /// <summary>
        /// Uses PUT on a single tee group addressed by its id, while players and the outing itself
        /// are changed with PATCH further down.
        /// </summary>
        [Put("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/{teeGroupId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<EmptyResponse> UpdateTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId, UpdateTeeGroupRequest request);

        /// <summary>
        /// The fixed segment assignments stands where a tee group id would go, so this URL names no
        /// single tee group.
        /// </summary>
        [Post("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/assignments")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<EmptyResponse> AssignPlayersToTeeGroup(int golfOutingId, int golfOutingRoundId, AssignPlayersToTeeGroupsRequest request);

        [Get("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<IList<GolfOutingRoundTeeGroup>>> GetTeeGroups(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// Needs three ids: outing, round and player. Each is bound by name to its route
        /// placeholder.
        /// </summary>
        [Post("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/players/{playerId}/playerRounds")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<PlayerRoundDetail>> CreatePlayerRoundDetail(int golfOutingId, int golfOutingRoundId, int playerId, CreatePlayerRoundRequest request);

        /// <summary>
        /// As with GetGolfOutingRounds, no paging arguments are sent even though the result is
        /// paged.
        /// </summary>
        [Get("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/sideGames")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<PagingResult<CasualPlaySideGameDetail>>> GetSideGames(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// Wraps EmptyResponse in a ResponseWrapper, unlike RemoveTeeGroup, and carries no
        /// RequireAuthentication attribute.
        /// </summary>
        [Post("/2023-05/golfOutings/{golfOutingId}/invite/accept")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<EmptyResponse>> AcceptOutingInvite(int golfOutingId);

        /// <summary>
        /// Posts a CreateSideGameFromTemplateRequest against a single round and returns the created
        /// CasualPlaySideGameDetail.
        /// </summary>
        [Post("/2023-05/golfOutings/{golfOutingId}/rounds/{golfOutingRoundId}/sideGames")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<CasualPlaySideGameDetail>> CreateSideGame(int golfOutingId, int golfOutingRoundId, CreateSideGameFromTemplateRequest request);

        /// <summary>
        /// The literal segment me stands where the other player routes take a playerId.
        /// </summary>
        [Get("/2023-05/golfOutings/{golfOutingId}/players/me")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfOutingPlayer>> GetCurrentUser(int golfOutingId);

        /// <summary>
        /// Uses PATCH with an EditGolfOutingPlayerRequest and returns the updated GolfOutingPlayer.
        /// </summary>
        [Patch("/2023-05/golfOutings/{golfOutingId}/players/{playerId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<GolfOutingPlayer>> UpdateGolfer(int golfOutingId, int playerId, EditGolfOutingPlayerRequest request);

        /// <summary>
        /// Uses PATCH on the outing itself and returns the same GolfOutingDetail type as
        /// GetGolfOutingAsync.
        /// </summary>
        [Patch("/2023-05/golfOutings/{golfOutingId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        [RequireAuthentication]
        Task<ResponseWrapper<GolfOutingDetail>> UpdateOuting(int golfOutingId, EditGolfOutingRequest request);
    }
}
