using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Refit API to integrate with the graph API methods related to the CyleRa Competition API's
    /// </summary>
    public interface ICompetitionInvitesApi
    {
        /// <summary>
        /// Send a list of competition invites
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/v2/compete/competitions/{competitionId}/invites")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<CompetitionInvite>>> SendCompetitionInvitesAsync([AliasAs("competitionId")] int competitionId, [Body] SendCompetitionInviteRequest request);

        /// <summary>
        /// Get all invites for a competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <param name="statusFilter"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/invites?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingWithAggregatesResult<CompetitionInvite, int>>> GetCompetitionInvitesAsync(
            [AliasAs("competitionId")] int competitionId,
            [AliasAs("page")] int page,
            [AliasAs("recordsPerPage")] int recordsPerPage,
            [AliasAs("statusFilter")] InviteStatus? statusFilter
        );


        /// <summary>
        /// Get all competition invites received
        /// </summary>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <param name="includeExpired"></param>
        /// <param name="statusFilter"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/invites/received?")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CompetitionInvite>>> GetCompetitionInvitesReceivedAsync(
            [AliasAs("page")] int page,
            [AliasAs("recordsPerPage")] int recordsPerPage,
            [AliasAs("includeExpired")]
            bool includeExpired,
            [AliasAs("statusFilter")] InviteStatus? statusFilter
        );


        /// <summary>
        /// Get all competition invites sent from a specific competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/invites/sent")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<CompetitionInvite>>> GetCompetitionInvitesSentAsync(
            [AliasAs("competitionId")] int competitionId);


        /// <summary>
        /// Get a single competition invite received for the current user
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Get("/api/v2/compete/competitions/{competitionId}/invites/received")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CompetitionInvite>> GetCompetitionInviteReceivedAsync([AliasAs("competitionId")] int competitionId);


        /// <summary>
        /// Ignores an invite received
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Patch("/api/v2/compete/competitions/{competitionId}/invites/ignore")]
        [CustomerTokenHeader]
        Task<EmptyResponse> IgnoreCompetitionInviteAsync([AliasAs("competitionId")] int competitionId);

        /// <summary>
        /// Declines an invite received
        /// </summary>
        /// <param name="competitionId"></param>
        /// <returns></returns>
        [Patch("/api/v2/compete/competitions/{competitionId}/invites/decline")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeclineCompetitionInviteAsync([AliasAs("competitionId")] int competitionId);


        /// <summary>
        /// Revoke a competition invite for a *customer* by competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        [Delete("/api/v2/compete/competitions/{competitionId}/invites/sent/customer/{customerId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RevokeCompetitionInviteAsync([AliasAs("competitionId")] int competitionId,
            [AliasAs("customerId")] string customerId);

        /// <summary>
        /// Revoke a competition invite for an *email address* by competition
        /// </summary>
        /// <param name="competitionId"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        [Delete("/api/v2/compete/competitions/{competitionId}/invites/sent/email/{emailAddress}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RevokeCompetitionInviteByEmailAsync([AliasAs("competitionId")] int competitionId,
            [AliasAs("emailAddress")] string emailAddress);
    }
}
