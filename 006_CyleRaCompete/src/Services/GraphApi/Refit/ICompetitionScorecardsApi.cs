using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Golf.Abstractions;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition API's
    /// </summary>
    public interface ICompetitionScorecardsApi
    {
        /// <summary>
        /// Links a Player round to a competition entry and finalizes the score.  After this is called, the round is locked from editing.
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <param name="roundId">(this is the player round Id)</param>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/rounds/{roundId}/scorecards")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDivisionEntry>> LinkPlayerRoundToCompetitionEntryAsync(
            [AliasAs("competitionId")] int competitionId,
            [AliasAs("divisionId")] int divisionId,
            [AliasAs("roundId")] int roundId,
            [Body] SubmitPlayerRoundToCompetitionEntryRequest request
        );
    }
}
