/*
 * Exposes friend operations (sending or accepting requests, removing and declining, listing
 * friends, requests and suggestions, rejecting suggestions and listing recent social interactions)
 * by forwarding each call to the injected friends API client. Each method passes its API call as
 * an async delegate to the inherited GetHttpRequestResult and returns or awaits whatever that
 * yields, so response handling lives in that helper rather than here. The only local work is
 * trimming the friends name filter, building a rejection request from a parsed Guid, and copying
 * the profile type list to an array.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services {
    /// <inheritdoc cref="ICustomerFriendsService"/>
    public class CustomerFriendsService : BaseGraphService, ICustomerFriendsService
    {
        /// <summary>
        /// Set once in the constructor, which rejects a null client, so it is non-null for every
        /// method that calls through it.
        /// </summary>
        protected ICustomerFriendsApi FriendsApi { get; }

        /// <summary>
        /// Create a new CustomerFriendsService
        /// </summary>
        public CustomerFriendsService(ICustomerFriendsApi friendsApi) {
            FriendsApi = friendsApi ?? throw new ArgumentNullException(nameof(friendsApi));
        }

        /// <inheritdoc />
        public async Task<FriendRequest> AcceptOrSendFriendRequestAsync(string customerId)
        {
            return await GetHttpRequestResult(async () =>
                await FriendsApi.AcceptOrSendFriendRequestAsync(customerId)
            );
        }

        /// <inheritdoc />
        public async Task RemoveFriendAsync(string customerId) {
            await GetHttpRequestResult(async () =>
                await FriendsApi.RemoveFriendAsync(customerId));
        }

        /// <inheritdoc />
        public async Task<PagingResult<CustomerProfileSummary>> GetFriendsAsync(
            string nameFilter,
            int page,
            int recordsPerPage)
        {
            // Blank or whitespace-only filters become null and others are trimmed, so "  Ann " is
            // sent as "Ann" and "   " sends no filter value at all.
            nameFilter = string.IsNullOrWhiteSpace(nameFilter) ? null : nameFilter.Trim();
            // The literal "firstName" and 0 are fixed arguments placed between the paging values
            // and the filter, so callers of this method cannot change them.
            return await GetHttpRequestResult(async () =>
                await FriendsApi.GetFriendsAsync(page,
                                                recordsPerPage,
                                                "firstName",
                                                0,
                                                nameFilter)
            );
        }

        /// <inheritdoc />
        public async Task DeclineFriendRequestAsync(string customerId) =>
            await GetHttpRequestResult(async () =>
                await FriendsApi.DeclineFriendRequestAsync(customerId));

        /// <inheritdoc />
        public async Task<PagingResult<FriendRequest>> GetFriendRequestsAsync(
            FriendRequestStatus statusFilter,
            int page, int recordsPerPage) {
            return await GetHttpRequestResult(async () =>
                await FriendsApi.GetFriendRequestsAsync(
                    statusFilter,
                    page,
                    recordsPerPage));
        }

        /// <inheritdoc />
        public async Task<PagingResult<CustomerProfileSummary>> GetSuggestedFriendsAsync(
            int page,
            int recordsPerPage
            ) {
            return await GetHttpRequestResult(async () =>
                await FriendsApi.GetSuggestedFriendsAsync(
                    page,
                    recordsPerPage));
        }

        /// <inheritdoc />
        public async Task RejectSuggestedFriendAsync(string customerId) {
            // new Guid(customerId) runs inside the delegate, so a null or non-GUID string throws
            // while GetHttpRequestResult is executing it, before the client method is called.
            await GetHttpRequestResult(async () =>
                await FriendsApi.RejectSuggestedFriendAsync(
                    new RejectSuggestedFriendRequest
                    {
                        RejectedCustomerId = new Guid(customerId)
                    }));
        }

        /// <inheritdoc />
        public async Task AcceptPendingFriendRequestAsync(string customerId) {
            // Forwards to the client method spelled AccepPendingFriendRequestAsync; unlike
            // AcceptOrSendFriendRequestAsync, this method returns no result.
            await GetHttpRequestResult(async () =>
                await FriendsApi.AccepPendingFriendRequestAsync(customerId));
        }

        /// <inheritdoc />
        public async Task<PagingResult<RecentSocialInteractionProfileEntryBase>> GetSocialInteractionUsersAsync(
            string filter,
            int page,
            int recordsPerPage,
            List<ProfileTypeFilter> profileTypeFilters
            )
        {
            // A null profileTypeFilters list is passed on as null; otherwise the list is copied to
            // a new array, so later changes to the caller's list do not reach the request.
            return await GetHttpRequestResult(async () =>
                await FriendsApi.GetSocialInteractionUsers(
                    filter: filter,
                    page: page,
                    recordsPerPage: recordsPerPage,
                    profileTypeFilters: profileTypeFilters?.ToArray()
                ));
        }
    }
}
