using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using Golf.Abstractions.Paging;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition API's
    /// </summary>
    public interface ICompetitionLeaderboardsApi
    {
        /// <summary>
        /// Get the leaderboard for a specific round
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <param name="roundId"></param>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/rounds/{roundId}/leaderBoard?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<IndividualLeaderBoardEntryBase>>> GetCompetitionLeaderboardAsync(
            [AliasAs("competitionId")] int competitionId, [AliasAs("divisionId")] int divisionId, [AliasAs("roundId")] int roundId,
            [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage);

        /// <summary>
        /// Adds a player as a favorite to a specific competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/{competitionId}/favorites")]
        [CustomerTokenHeader]
        Task<EmptyResponse> AddFavoriteGolferAsync([AliasAs("competitionId")] int competitionId,
            [Body] CreateCompetitionFavoriteGolferRequest request);

        /// <summary>
        /// Removes a player as a favorite from a specific competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="playerCustomerId"></param>
        /// <returns></returns>
        [Delete("/api/v2/compete/competitions/{competitionId}/favorites/{playerCustomerId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RemoveFavoriteGolferAsync([AliasAs("competitionId")] int competitionId,
            [AliasAs("playerCustomerId")] string playerCustomerId);

        /// <summary>
        /// Retrieve the favorite golfers for the competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/favorites")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CustomerProfileSummary>>> GetCompetitionFavoriteGolfersAsync(
            [AliasAs("competitionId")] int competitionId, 
            [AliasAs("page")] int page, 
            [AliasAs("recordsPerPage")] int recordsPerPage);
    }
}
