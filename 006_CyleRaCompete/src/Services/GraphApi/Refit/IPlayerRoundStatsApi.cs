using CyleRa.Mobile.Services.MessageHandler.Refit;
using Golf.Abstractions;
using Refit;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Defines the Graph API endpoints related to player round stats.
    /// </summary>
    public interface IPlayerRoundStatsApi
    {
        /// <summary>
        /// Gets the stats for the current user's golf rounds.
        /// </summary>
        [Get("/api/v2/scoring/playerRounds/stats/summary?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GetPlayerRoundStatsSummaryResponse>> GetPlayerRoundStatisticsAsync([AliasAs("numberOfHoles")] int numberOfHoles);
    }
}
