/*
 * Declares a Refit client for golf outings whose routes nest from an outing to its players and
 * rounds, and from a round to its tee groups, player assignments, player rounds and side games.
 * Each method becomes one HTTP call relative to the client's base address. Every call carries a
 * bearer Authorization header, but the token value is not set here. Most results arrive inside a
 * ResponseWrapper, some as paged lists, while the tee-group removal, update and assignment calls
 * return a bare EmptyResponse.
 */
using Shared.Services.GraphApi.Refit.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit.Scoring;

public interface IGolfOutingsApi
{
    [Post("")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingDetail>> CreateGolfOutingAsync([Body] CreateGolfOutingRequest request);

    [Get("/{golfOutingId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingDetail>> GetGolfOutingAsync(int golfOutingId);

    /// <summary>
    /// page and recordsPerPage have no defaults, so every caller picks the page. They are not in
    /// the route, so Refit sends them as query values.
    /// </summary>
    [Get("/{golfOutingId}/players")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PagingResult<GolfOutingPlayer>>> GetGolfOutingPlayersAsync(int golfOutingId, int page, int recordsPerPage);

    [Post("/{golfOutingId}/players")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingPlayer>> AddPlayersToGolfOutingAsync(int golfOutingId, AddGolfOutingPlayerRequest request);

    [Delete("/{golfOutingId}/players/{playerId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingPlayer>> RemovePlayerFromGolfOutingAsync(int golfOutingId, int playerId);

    /// <summary>
    /// This returns a paged result but takes no page or size arguments, so no paging values are
    /// sent with the request.
    /// </summary>
    [Get("/{golfOutingId}/rounds")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PagingResult<GolfOutingRoundSummary>>> GetGolfOutingRounds(int golfOutingId);

    [Post("/{golfOutingId}/rounds")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingRoundDetail>> CreateGolfOutingRound(int golfOutingId, CreateGolfOutingRoundRequest request);

    [Get("/{golfOutingId}/rounds/{golfOutingRoundId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingRoundDetail>> GetGolfOutingRound(int golfOutingId, int golfOutingRoundId);

    [Post("/{golfOutingId}/rounds/{golfOutingRoundId}/tee-groups")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingRoundTeeGroup>> CreateTeeGroup(int golfOutingId, int golfOutingRoundId, CreateGolfOutingRoundTeeGroupRequest request);

    [Delete("/{golfOutingId}/rounds/{golfOutingRoundId}/tee-groups/{teeGroupId}")]
    [Headers("Authorization: Bearer")]
    Task<EmptyResponse> RemoveTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId);

    /// <summary>
    /// Updates use POST on the resource's own path, as UpdateGolfer and UpdateOuting also do. This
    /// route differs from RemoveTeeGroup only by verb.
    /// </summary>
    [Post("/{golfOutingId}/rounds/{golfOutingRoundId}/tee-groups/{teeGroupId}")]
    [Headers("Authorization: Bearer")]
    Task<EmptyResponse> UpdateTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId, UpdateTeeGroupRequest request);

    /// <summary>
    /// Assignments for the whole round go in one request body, and no tee-group id appears in the
    /// route.
    /// </summary>
    [Post("/{golfOutingId}/rounds/{golfOutingRoundId}/assignments")]
    [Headers("Authorization: Bearer")]
    Task<EmptyResponse> AssignPlayersToTeeGroup(int golfOutingId, int golfOutingRoundId, AssignPlayersToTeeGroupsRequest request);

    /// <summary>
    /// This returns all tee groups of the round as a plain list rather than a paged result.
    /// </summary>
    [Get("/{golfOutingId}/rounds/{golfOutingRoundId}/tee-groups")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<IList<GolfOutingRoundTeeGroup>>> GetTeeGroups(int golfOutingId, int golfOutingRoundId);

    /// <summary>
    /// The fully qualified request type picks the golf-outing contract over any same-named type in
    /// the other imported namespaces.
    /// </summary>
    [Post("/{golfOutingId}/rounds/{golfOutingRoundId}/players/{playerId}/round")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRoundDetail>> CreatePlayerRoundDetail(int golfOutingId, int golfOutingRoundId, int playerId, CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting.CreatePlayerRoundRequest request);

    [Get("/{golfOutingId}/rounds/{golfOutingRoundId}/side-games")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PagingResult<CasualPlaySideGameDetail>>> GetSideGames(int golfOutingId, int golfOutingRoundId);

    /// <summary>
    /// This sends no body, so the outing id in the route is the only input.
    /// </summary>
    [Post("/{golfOutingId}/invitations/accept")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<EmptyResponse>> AcceptOutingInvite(int golfOutingId);

    [Post("/{golfOutingId}/rounds/{golfOutingRoundId}/side-games")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<CasualPlaySideGameDetail>> CreateSideGame(int golfOutingId, int golfOutingRoundId, CreateSideGameFromTemplateRequest request);

    /// <summary>
    /// current-user is a fixed path segment, so this GET stays separate from the POST on
    /// players/{playerId} below.
    /// </summary>
    [Get("/{golfOutingId}/players/current-user")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingPlayer>> GetCurrentUser(int golfOutingId);

    [Post("/{golfOutingId}/players/{playerId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingPlayer>> UpdateGolfer(int golfOutingId, int playerId, EditGolfOutingPlayerRequest request);

    [Post("/{golfOutingId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<GolfOutingDetail>> UpdateOuting(int golfOutingId, EditGolfOutingRequest request);
}
