/*
 * Declares the asynchronous friendship calls a social client makes: sending, approving, rejecting
 * and looking up friend requests, and listing or removing a profile's friends. Each call answers
 * an HttpQueryResponse, typed when it carries data. Friends come back as a bare list, while
 * incoming and outgoing request lists arrive in a PaginationWrapper, all paged by page number and
 * page size.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;

namespace Cylera.Social.Model
{
	/// <summary>
	/// Friend requests and friend lists on the social server; calls never throw, failures come back
	/// in the response.
	/// </summary>
	public interface ISocialFriendshipApiProvider
	{
		Task<HttpQueryResponse> ApproveFriendRequestAsync(long friendRequestId);

		Task<HttpQueryResponse> DeleteFriendForProfileAsync(long profileId, long friendIdToDelete);

		Task<HttpQueryResponse<FriendRequest>> GetFriendRequestByTokenAsync(string token);

		/// <summary>
		/// Answers a single request, not a list, for a profile on either side of it.
		/// </summary>
		Task<HttpQueryResponse<FriendRequest>> GetFriendRequestSentToOrFromProfileAsync(long profileId);

		Task<HttpQueryResponse<IList<ProfileDetails>>> GetFriendsForProfileAsync(long profileId, int pageNumber, int resultsPerPage);

		Task<HttpQueryResponse> RejectFriendRequestAsync(long friendRequestId);

		Task<HttpQueryResponse<FriendRequest>> SendFriendRequestAsync(FriendRequestCreate request);

		Task<HttpQueryResponse<PaginationWrapper<FriendRequest>>> GetFriendRequestsSentToProfileAsync(long profileId, int pageNumber, int resultsPerPage);

		Task<HttpQueryResponse<PaginationWrapper<FriendRequest>>> GetFriendRequestsSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage);
	}
}
