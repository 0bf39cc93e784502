using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    /// <summary>
    /// The player round stats service.
    /// </summary>
    public class PlayerRoundStatsService : BaseGraphService, IPlayerRoundStatsService
    {
        /// <summary>
        /// Gets the player round stats api.
        /// </summary>
        /// <value>The player round stats api.</value>
        protected IPlayerRoundStatsApi PlayerRoundStatsApi { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerRoundStatsService"/> class.
        /// </summary>
        /// <param name="playerRoundStatsApi">The player round stats api.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when one or more required arguments are null.
        /// </exception>
        public PlayerRoundStatsService(IPlayerRoundStatsApi playerRoundStatsApi)
        {
            // The API is required; a null value throws at construction rather than on the first
            // request.
            PlayerRoundStatsApi = playerRoundStatsApi ?? throw new ArgumentNullException(nameof(playerRoundStatsApi));
        }

        /// <summary>
        /// Get The Player Round Statisitics
        /// </summary>
        /// <returns>The result of the <b>Task</b> contains the player round statistics.</returns>
        public async Task<GetPlayerRoundStatsSummaryResponse> GetPlayerRoundStatisticsAsync(int numberOfHoles)
        {
            // numberOfHoles is passed straight to the API and not checked here, so any range rule
            // is applied by the server.
            return await GetHttpRequestResult(async () => await PlayerRoundStatsApi.GetPlayerRoundStatisticsAsync(numberOfHoles));
        }
    }
}
