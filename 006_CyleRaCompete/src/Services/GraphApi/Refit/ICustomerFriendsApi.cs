/*
 * Declares the Graph API friends endpoints as a Refit interface, and Refit generates the HTTP
 * client from these attributes. Route placeholders are filled from the parameters aliased to the
 * same name. Any other non-body argument becomes a query-string value, and a [Body] argument is
 * serialized as the request body. Every endpoint is marked CustomerTokenHeader.
 */
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V1.Contracts.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    public interface ICustomerFriendsApi
    {
        /// <summary>
        /// Sends a PUT to the add route and returns a FriendRequest, whereas
        /// AccepPendingFriendRequestAsync uses the received-requests route and returns no payload.
        /// </summary>
        [Put("/api/v1/customer/friends/add/{customerId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<FriendRequest>> AcceptOrSendFriendRequestAsync([AliasAs("customerId")] string customerId);

        [Delete("/api/v1/customer/friends/{customerId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RemoveFriendAsync([AliasAs("customerId")] string customerId);

        /// <summary>
        /// Every argument is optional and Refit leaves null values out of the query, so calling
        /// this with no arguments sends a bare GET to /api/v1/customer/friends with no paging,
        /// sorting or name filter.
        /// </summary>
        [Get("/api/v1/customer/friends")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CustomerProfileSummary>>> GetFriendsAsync([AliasAs("page")] int? page = null, [AliasAs("recordsPerPage")] int? recordsPerPage = null, [AliasAs("sortBy")] string sortBy = null, [AliasAs("sortDirection")] int? sortDirection = null, [AliasAs("nameFilter")] string nameFilter = null);

        /// <summary>
        /// Uses the same route as AccepPendingFriendRequestAsync, so the HTTP verb (DELETE here,
        /// PUT there) is the only thing that tells the two calls apart.
        /// </summary>
        [Delete("/api/v1/customer/friends/requests/received/{customerId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeclineFriendRequestAsync([AliasAs("customerId")] string customerId);

        /// <summary>
        /// The status filter is required and always sent, while page and recordsPerPage are added
        /// only when they are not null.
        /// </summary>
        [Get("/api/v1/customer/friends/requests/received")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<FriendRequest>>> GetFriendRequestsAsync([AliasAs("statusFilter")] FriendRequestStatus statusFilter, [AliasAs("page")] int? page = null, [AliasAs("recordsPerPage")] int? recordsPerPage = null);

        [Get("/api/v1/customer/friends/suggestions")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<CustomerProfileSummary>>> GetSuggestedFriendsAsync([AliasAs("page")] int? page = null, [AliasAs("recordsPerPage")] int? recordsPerPage = null);

        [Post("/api/v1/customer/friends/suggestions/reject")]
        [CustomerTokenHeader]
        Task<EmptyResponse> RejectSuggestedFriendAsync([Body]RejectSuggestedFriendRequest request);

        [Put("/api/v1/customer/friends/requests/received/{customerId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> AccepPendingFriendRequestAsync([AliasAs("customerId")] string customerId);

        /// <summary>
        /// Targets the v2 API, and its page and recordsPerPage are plain ints, so both are always
        /// sent. For example, page 1 with recordsPerPage 20 adds page=1&amp;recordsPerPage=20 next
        /// to filter and the profile type filters.
        /// </summary>
        [Get("/api/v2/customer/socialInteraction")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<RecentSocialInteractionProfileEntryBase>>> GetSocialInteractionUsers([AliasAs("filter")] string filter, [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("profileTypeFilter")] ProfileTypeFilter[] profileTypeFilters);
    }
}
