using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition API's
    /// </summary>
    public interface ICompetitionEntriesApi
    {
        /// <summary>
        /// Create an entry for a competition based on the Division and the current user
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/entries")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDivisionEntry>> CreateCompetitionEntryAsync([AliasAs("competitionId")] int competitionId, [AliasAs("divisionId")] int divisionId,
            [Body] EnterCompetitionRequest request);


        /// <summary>
        /// Gets the current user's entries for a specific competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/myEntries")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<CompetitionDivisionEntry>>> GetMyCompetitionEntriesAsync([AliasAs("competitionId")] int competitionId);

        /// <summary>
        /// Gets all entries for a specific competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <param name="isWithdrawn"></param>
        /// <param name="isDisqualified"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/entries?")]
        Task<ResponseWrapper<PagingResult<CompetitionDivisionEntry>>> GetAllCompetitionEntriesAsync([AliasAs("competitionId")] int competitionId,
            [AliasAs("divisionId")] int divisionId,
            [AliasAs("page")] int page,
            [AliasAs("recordsPerPage")] int recordsPerPage,
            [AliasAs("isWithdrawn")] bool? isWithdrawn,
            [AliasAs("isDisqualified")] bool? isDisqualified);

        /// <summary>
        /// Withdraw an entry based on the competition ID
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <returns></returns>
        [Put("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/entries/withdraw")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDivisionEntry>> WithdrawCompetitionEntryAsync([AliasAs("competitionId")] int competitionId,
            [AliasAs("divisionId")] int divisionId);

        /// <summary>
        /// Disqualify an entry for a specific customer for a specific competition and division (Admin only)
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="divisionId"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        [Put("/api/v2/compete/competitions/{competitionId}/divisions/{divisionId}/entries/{customerId}/disqualify")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDivisionEntry>> DisqualifyCompetitionEntryAsync(
            [AliasAs("competitionId")] int competitionId, 
            [AliasAs("divisionId")] int divisionId, 
            [AliasAs("customerId")] string customerId
        );
    }
}
