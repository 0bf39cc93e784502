/*
 * Declares a Refit client for player rounds. Each method maps to one HTTP call relative to the
 * client's base address and returns its payload inside a ResponseWrapper. Every call carries a
 * bearer Authorization header, but the token value is not set here.
 */
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit;

public interface IPlayerRoundsApi
{
    [Post("")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRound>> CreatePlayerRoundAsync([Body] CreatePlayerRoundRequest request);

    /// <summary>
    /// competitionId and pointGamePresetId are not in the route, so Refit sends them as query
    /// values.
    /// </summary>
    [Get("/{playerRoundId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRound>> GetPlayerRoundAsync(int playerRoundId, int? competitionId, int? pointGamePresetId);

    [Post("/{playerRoundId}")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRound>> UpdatePlayerRoundAsync(int playerRoundId, int? competitionId, EditPlayerRoundRequest request);

    [Post("/{playerRoundId}/guest")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRound>> CreateGuestPlayerRoundAsync(int playerRoundId, AddGuestRoundRequest request);

    [Get("")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PagingResult<PlayerRoundSummary>>> GetPlayerRoundsAsync(
        [Query] int page = 1,
        [Query] int recordsPerPage = 100,
        [Query] bool? finalizedRoundsOnly = null);

    /// <summary>
    /// This uses the same verb and route as CreateGuestPlayerRoundAsync; the only difference is the
    /// type the response is read into.
    /// </summary>
    [Post("/{playerRoundId}/guest")]
    [Headers("Authorization: Bearer")]
    Task<ResponseWrapper<PlayerRoundDetail>> AddGuestRoundAsync(int playerRoundId, AddGuestRoundRequest request);
}
