using System.Threading.Tasks;
using Golf.Abstractions;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Invite endpoints for the signed-in customer, addressing each item by the pair of invite type
    /// and reference id rather than by an invite id.
    /// </summary>
    public interface IInvitesRefitApi
    {
        /// <summary>
        /// Gets the paginated collection of invites received by a customer.
        /// </summary>
        /// <param name="page">The 1-based index of the result page to retrieve.</param>
        /// <param name="recordsPerPage">The number of results per page to return.</param>
        /// <param name="inviteStatuses">The invite statuses to include in the response.  Leave null to retrieve all statuses.</param>
        /// <param name="inviteTypes">The invite types to include in the response.  Leave null to retrieve all types.</param>
        /// <returns>A task representing the response containing invites.</returns>
        [Get("/api/v2/invite/received")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<InviteBase>>> GetReceivedInvitesAsync([AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("includeExpired")] bool includeExpired, [AliasAs("statusFilter")] int[] inviteStatuses = null, [AliasAs("inviteTypeFilter")] int[] inviteTypes = null);

        /// <summary>
        /// Gets a specific invite sent to the customer.
        /// </summary>
        /// <param name="inviteType">The type of item the invite is referring to.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <returns>A task representing the response containing the invite.</returns>
        [Get("/api/v2/invite/received/type/{inviteType}/{referenceId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<InviteBase>> GetReceivedInviteAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("referenceId")] int referenceId);

        /// <summary>
        /// Gets the paginated collection of invites sent for a specific item.
        /// </summary>
        /// <param name="inviteType">The type of item the invites are referring to.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <param name="page">The 1-based index of the result page to retrieve.</param>
        /// <param name="recordsPerPage">The number of results per page to return.</param>
        /// <param name="inviteStatuses">The invite statuses to include in the response.  Leave null to retrieve all statuses.</param>
        /// <returns>A task representing the response containing invites.</returns>
        [Get("/api/v2/invite/type/{inviteType}/{referenceId}/invites")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<InviteBase>>> GetItemInvitesAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("referenceId")] int referenceId, [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("statusFilter")] int[] inviteStatuses = null);

        /// <summary>
        /// Ignores an invite to the current customer for a specific item.
        /// </summary>
        /// <param name="inviteType">The type of item to decline the invite for.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <returns>A task representing the response containing the result.</returns>
        [Patch("/api/v2/invite/received/type/{inviteType}/{referenceId}/ignore")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> IgnoreInviteAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("referenceId")] int referenceId);

        /// <summary>
        /// Declines an invite to the current customer for a specific item.
        /// </summary>
        /// <param name="inviteType">The type of item to decline the invite for.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <returns>A task representing the response containing the result.</returns>
        [Patch("/api/v2/invite/received/type/{inviteType}/{referenceId}/decline")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> DeclineInviteAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("referenceId")] int referenceId);


        /// <summary>
        /// Revokes a sent invite for a specific item and customer.
        /// </summary>
        /// <param name="inviteType">The type of item of which to revoke an invite.</param>
        /// <param name="customerId">The unique identifer of the customer to revoke the invite for.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <returns>A task representing the response containing the result.</returns>
        [Delete("/api/v2/invite/sent/type/{inviteType}/customer/{customerId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> RevokeInviteAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("customerId")] string customerId, [AliasAs("referenceId")] int referenceId);

        /// <summary>
        /// Revokes a sent invite for a specific item and email address.
        /// </summary>
        /// <param name="inviteType">The type of item of which to revoke an invite.</param>
        /// <param name="emailAddress">The email address of the customer to revoke the invite for.</param>
        /// <param name="referenceId">The unique identifier which identifies the item the customer was invited to (such as a golf outing ID).</param>
        /// <returns>A task representing the response containing the result.</returns>
        [Delete("/api/v2/invite/sent/type/{inviteType}/email/{emailAddress}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> RevokeInviteByEmailAsync([AliasAs("inviteType")] InviteType inviteType, [AliasAs("emailAddress")] string emailAddress, [AliasAs("referenceId")] int referenceId);
    }
}
