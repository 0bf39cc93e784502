using System.Collections.Generic;
using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition Divisions API's
    /// </summary>
    public interface ICompetitionDivisionsApi
    {
        /// <summary>
        /// Get all competition divisions
        /// </summary>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/divisions")]
        Task<ResponseWrapper<IList<CompetitionDivisionSummary>>> GetDivisionsAsync(int competitionId);

        /// <summary>
        /// Get a specific competition division
        /// </summary>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}")]
        Task<ResponseWrapper<CompetitionDivisionSummary>> GetDivisionAsync(
            int competitionId,
            int divisionId
            );

        /// <summary>
        /// Get the score summaries of all divisions of a competition
        /// </summary>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/divisions/scoreSummary")]
        Task<ResponseWrapper<IList<CompetitionDivisionScoreSummary>>> GetDivisionScoreSummariesAsync(
            int competitionId
        );


    }
}
