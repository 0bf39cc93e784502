using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Golf.Abstractions.Paging;
using Refit;
using System.Threading.Tasks;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition API's
    /// </summary>
    public interface ICompetitionsApi
    {
        
        /// <summary>
        /// Retrieve the details for a specific competition and optional division
        /// </summary>
        /// <param name="competitionId">required</param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> GetCompetitionDetailAsync([AliasAs("competitionId")] int competitionId);


        /// <summary>
        /// Retrieve the details for a specific competition and optional division (guest)
        /// </summary>
        /// <param name="competitionId">required</param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}")]
        Task<ResponseWrapper<CompetitionDetail>> GetCompetitionDetailGuestAsync([AliasAs("competitionId")] int competitionId);


        /// <summary>
        /// Retrieve the details for a specific competition and optional division by the competitions searchCode
        /// </summary>
        /// <param name="searchCode">required</param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/searchCode/{searchCode}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> GetCompetitionDetailBySearchCodeAsync([AliasAs("searchCode")] string searchCode);


        /// <summary>
        /// Retrieve the details for a specific competition and optional division by the competitions searchCode (guest)
        /// </summary>
        /// <param name="searchCode">required</param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/searchCode/{searchCode}")]
        Task<ResponseWrapper<CompetitionDetail>> GetCompetitionDetailBySearchCodeGuestAsync([AliasAs("searchCode")] string searchCode);

        /// <summary>
        /// Create a simple (casual play) type competition
        /// </summary>
        /// <param name="competitionRequest"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/createSimple")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> CreateSimpleCompetitionAsync([Body] CreateSimpleCompetitionRequest competitionRequest);


        /// <summary>
        /// Create a complex type competition
        /// </summary>
        /// <param name="competitionRequest"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> CreateCompetitionAsync([Body] CreateCompetitionRequest competitionRequest);

        /// <summary>
        /// Update a competitions attributes
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="competitionRequest"></param>
        /// <returns></returns>
        [Put("/api/v2/compete/competitions/{competitionId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> UpdateCompetitionAsync([AliasAs("competitionId")] int competitionId, [Body] UpdateCompetitionRequest competitionRequest);

        /// <summary>
        /// Update a competitions division attributes
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="competitionDivisionId"></param>
        /// <param name="competitionRequest"></param>
        /// <returns></returns>
        [Put("/api/v2/compete/competitions/{competitionId}/divisions/{competitionDivisionId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDivisionSummary>> UpdateCompetitionDivisionAsync([AliasAs("competitionId")] int competitionId, [AliasAs("competitionDivisionId")] int competitionDivisionId, [Body] UpdateCompetitionDivisionRequest competitionRequest);

        /// <summary>
        /// For a specific competition, close all open rounds and also the competition itself
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Put("/api/v2/compete/competitions/{competitionId}/close")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> CloseCompetitionAsync([AliasAs("competitionId")] int competitionId);

        /// <summary>
        /// Cancel a specific competition (cannot be undone)
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Delete("/api/v2/compete/competitions/{competitionId}/cancel")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionDetail>> CancelCompetitionAsync([AliasAs("competitionId")] int competitionId);

        /// <summary>
        /// Search competitions by geography with date range
        /// </summary>
        /// <param name="searchQuery"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/search/geoCoordinate")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail>>>
            SearchCompetitionsAsync([Body] SearchCompetitionsByGeoLocationRequest searchQuery);

        /// <summary>
        /// Search competitions by geography with date range (guest)
        /// </summary>
        /// <param name="searchQuery"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/search/geoCoordinate")]
        Task<ResponseWrapper<PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail>>>
            SearchCompetitionsGuestAsync([Body] SearchCompetitionsByGeoLocationRequest searchQuery);

        /// <summary>
        /// Get all the competitions that the current customer has joined or created
        /// </summary>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <param name="startDateUtc"></param>
        /// <param name="endDateUtc"></param>
        /// <param name="competitionStatuses"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/createdOrJoined")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CompetitionDetail>>> GetCreatedOrJoinedCompetitions(
            [AliasAs("page")]
            int page,
            [AliasAs("recordsPerPage")]
            int recordsPerPage,
            [AliasAs("startDateUtc")]
            string startDateUtc,
            [AliasAs("endDateUtc")]
            string endDateUtc,
            [AliasAs("competitionStatuses")]
            int[] competitionStatuses = null
        );
    }
}
