/*
 * Manages the current customer's social ties: sending or accepting friend requests, declining,
 * removing, paging through friends and requests, handling suggested friends, and listing people
 * the customer recently interacted with. Friends and suggestions come as CustomerProfileSummary
 * pages, requests as FriendRequest pages, and interactions as
 * RecentSocialInteractionProfileEntryBase pages. Every other person is named by a string customer
 * id.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// AcceptOrSendFriendRequestAsync returns the resulting FriendRequest, while
/// AcceptPendingFriendRequestAsync returns nothing, so only the first gives the caller the request
/// state. GetFriendRequestsAsync takes a single FriendRequestStatus, so reading two statuses takes
/// two calls. GetSocialInteractionUsersAsync needs a concrete List of ProfileTypeFilter values, and
/// its name filter is called filter, whereas GetFriendsAsync calls it nameFilter.
/// </summary>
public interface ICustomerFriendsService
{
	/// <summary>
	/// Either creates a new pending friend request directed to the specified customer, or accepts an existing pending received request from the specified customer.
	/// </summary>
	/// <param name="customerId">Id of the customer for sending friend request</param>
	/// <returns>A <see cref="Task"/></returns>
	Task<FriendRequest> AcceptOrSendFriendRequestAsync(string customerId);
	
	/// <summary>
	/// Deletes the specified customer from the authenticated customer’s friends list or from their suggested friends list.
	/// </summary>
	/// <param name="customerId">Id of the friend to remove</param>
	Task RemoveFriendAsync(string customerId);

	/// <summary>
	/// Retrieves the friends for the authenticated user.
	/// </summary>
	/// <param name="nameFilter">Filter by name</param>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <returns>A result wrapper that contains a page of <see cref="CustomerProfileSummary"/> as well as total count for the search</returns>
	Task<PagingResult<CustomerProfileSummary>> GetFriendsAsync(string nameFilter, int page, int recordsPerPage);

	/// <summary>
	/// Rejects a pending received friend request from the specified customer, or rejects (or deletes) an existing friend request on the friend's list.
	/// </summary>
	/// <param name="customerId">Customer id that sent a friend request</param>
	/// <returns>A <see cref="Task"/></returns>
	Task DeclineFriendRequestAsync(string customerId);

	/// <summary>
	/// Retrieves the New and Pending friend requests associated with the authenticated customer.
	/// </summary>
	/// <param name="statusFilter">Status to search for</param>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <returns>A result wrapper that contains a page of <see cref="FriendRequest"/> as well as total count for the search</returns>
	Task<PagingResult<FriendRequest>> GetFriendRequestsAsync(FriendRequestStatus statusFilter, int page, int recordsPerPage);

	/// <summary>
	/// Retrieves the suggested friends for the currently authenticated customer.
	/// </summary>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <returns>A result wrapper that contains a page of <see cref="CustomerProfileSummary"/> as well as total count for the search</returns>
	Task<PagingResult<CustomerProfileSummary>> GetSuggestedFriendsAsync(int page, int recordsPerPage);
	
	/// <summary>
	/// Rejects (deletes) a suggested friend so they no longer show up on the suggested friends list.
	/// </summary>
	/// <param name="customerId">Id of the suggested friend to reject</param>
	Task RejectSuggestedFriendAsync(string customerId);
	
	/// <summary>
	/// Accepts an existing pending friend request received from the specified customer.
	/// </summary>
	/// <param name="customerId">Id of the customer that sent the pending friend request</param>
	Task AcceptPendingFriendRequestAsync(string customerId);

	/// <summary>
	/// Retrieves the social interaction users for the authenticated user.
	/// </summary>
	/// <param name="filter">Filter by name</param>
	/// <param name="page">Requested page index</param>
	/// <param name="recordsPerPage">Batch result size</param>
	/// <param name="profileTypeFilters">filter profile type</param>
	Task<PagingResult<RecentSocialInteractionProfileEntryBase>> GetSocialInteractionUsersAsync(string filter, int page, int recordsPerPage, List<ProfileTypeFilter> profileTypeFilters);
}
