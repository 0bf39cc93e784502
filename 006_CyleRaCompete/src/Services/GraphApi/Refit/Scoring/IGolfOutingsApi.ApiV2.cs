/*
 * Declares a Refit client for v2 golf outings: creating, reading and editing an outing, its
 * players and rounds, the tee groups within a round, player rounds and the side games of a round.
 * Routes nest from the outing id to the round id, then to a tee group or player id, and each lower
 * call needs the ids from the levels above it. Every method carries CustomerTokenHeader. Most
 * calls return a ResponseWrapper around the affected entity; the tee group update, removal and
 * assignment calls return EmptyResponse.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Mobile.Services.MessageHandler.Refit;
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
    public interface IGolfOutingsApi
    {
        [Post("/api/v2/golfOuting")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingDetail>> CreateGolfOutingAsync([Body] CreateGolfOutingRequest request);

        [Get("/api/v2/golfOuting/{golfOutingId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingDetail>> GetGolfOutingAsync(int golfOutingId);

        /// <summary>
        /// The page and recordsPerPage arguments have no placeholder in the route, so they go into
        /// the query string under those names.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingId}/players")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<GolfOutingPlayer>>> GetGolfOutingPlayersAsync(int golfOutingId, int page, int recordsPerPage);

        [Post("/api/v2/golfOuting/{golfOutingId}/players")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingPlayer>> AddPlayersToGolfOutingAsync(int golfOutingId, [Body] AddGolfOutingPlayerRequest request);

        /// <summary>
        /// Removing a player returns that player, while removing a tee group returns EmptyResponse.
        /// </summary>
        [Delete("/api/v2/golfOuting/{golfOutingId}/players/{playerId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingPlayer>> RemovePlayerFromGolfOutingAsync(int golfOutingId, int playerId);

        /// <summary>
        /// This call returns a PagingResult but takes no paging arguments.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingId}/rounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<GolfOutingRoundSummary>>> GetGolfOutingRounds(int golfOutingId);

        [Post("/api/v2/golfOuting/{golfOutingId}/rounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingRoundDetail>> CreateGolfOutingRound(int golfOutingId, [Body] CreateGolfOutingRoundRequest request);

        /// <summary>
        /// The route always sends the fixed pointGamePresetId query value written into it; callers
        /// cannot change it.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}?pointGamePresetId=1")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingRoundDetail>> GetGolfOutingRound(int golfOutingId, int golfOutingRoundId);

        [Post("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingRoundTeeGroup>> CreateTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] CreateGolfOutingRoundTeeGroupRequest request);

        [Delete("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/{teeGroupId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RemoveTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId);

        [Put("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/{teeGroupId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> UpdateTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId, [Body] UpdateTeeGroupRequest request);

        /// <summary>
        /// This call sets assignments for several tee groups of the round in one request, with the
        /// literal assignments segment where UpdateTeeGroup has {teeGroupId}.
        /// </summary>
        [Put("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups/assignments")]
        [CustomerTokenHeader]
        Task<EmptyResponse> AssignPlayersToTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] AssignPlayersToTeeGroupsRequest request);

        [Get("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/teeGroups")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<GolfOutingRoundTeeGroup>>> GetTeeGroups(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// The player round is created under an outing, a round and a player, so all three ids must
        /// already exist.
        /// </summary>
        [Post("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/players/{playerId}/playerRounds")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PlayerRoundDetail>> CreatePlayerRoundDetail(int golfOutingId, int golfOutingRoundId, int playerId, CreatePlayerRoundRequest request);

        /// <summary>
        /// The route spells golfouting in lower case, unlike the other routes here. The call
        /// returns side game details in a PagingResult without taking paging arguments.
        /// </summary>
        [Get("/api/v2/golfouting/{golfOutingId}/rounds/{golfOutingRoundId}/sideGames")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CasualPlaySideGameDetail>>> GetSideGames(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// This call sends only the outing id: there is no player id and no body.
        /// </summary>
        [Put("/api/v2/golfOuting/{golfOutingId}/players/accept-invite")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> AcceptOutingInvite(int golfOutingId);

        /// <summary>
        /// Same route and request type as CreateSideGameAsync in ISideGamesApi.
        /// </summary>
        [Post("/api/v2/golfOuting/{golfOutingId}/rounds/{golfOutingRoundId}/sideGames")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CasualPlaySideGameDetail>> CreateSideGame(int golfOutingId, int golfOutingRoundId, [Body] CreateSideGameFromTemplateRequest request);     

        /// <summary>
        /// No player id is passed; where other player routes take {playerId}, this one uses the
        /// literal segment self.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingId}/players/self")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingPlayer>> GetCurrentUser(int golfOutingId);

        [Put("/api/v2/golfOuting/{golfOutingId}/players/{playerId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingPlayer>> UpdateGolfer(int golfOutingId, int playerId, [Body] EditGolfOutingPlayerRequest request);

        /// <summary>
        /// Edits the outing itself and returns the updated GolfOutingDetail.
        /// </summary>
        [Put("/api/v2/golfOuting/{golfOutingId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolfOutingDetail>> UpdateOuting(int golfOutingId, [Body] EditGolfOutingRequest request);
    }
}
