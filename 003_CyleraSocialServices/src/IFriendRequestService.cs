using System;
using System.Threading.Tasks;
using Cylera.Social.Model;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Friend requests, friends and suggestions of the signed-in user. The void calls report through
    /// the events; a call without a signed-in user raises UserNotAuthenticatedError.
    /// </summary>
    public interface IFriendRequestService
    {
        /// <summary>A request was sent, accepted or rejected; carries its new status.</summary>
        event EventHandler<FriendRequest> FriendRequestResponse;

        event EventHandler<PaginationWrapper<ProfileDetails>> FriendListResponse;

        event EventHandler<PaginationWrapper<ProfileDetails>> FriendSuggestionsResponse;

        event EventHandler DeleteFriendResponse;

        event EventHandler DeleteFriendSuggestionsResponse;

        event EventHandler<ResponseErrorEventArgs> Error;

        event EventHandler UserNotAuthenticatedError;

        /// <summary>Raised with the number of pending incoming requests.</summary>
        event EventHandler<int> CountRefreshed;

        void SendFriendRequestByProfileId(long profileId);

        void AcceptFriendRequest(long friendRequestId);

        void RejectFriendRequest(long friendRequestId);

        /// <summary>Removes a friend of the signed-in user.</summary>
        void DeleteFriend(long friendProfileId);

        /// <summary>Loads the friends of profileId, or of the signed-in user when null.</summary>
        void LoadFriendList(int pageNumber, int resultsPerPage, long? profileId = null);

        void LoadFriendSuggestions(int pageNumber, int resultsPerPage);

        void DeleteFriendSuggestion(long rejectedProfileId);

        /// <summary>The open request between the signed-in user and profileId, or null.</summary>
        Task<FriendRequest> GetPendingFriendRequest(long profileId);

        /// <summary>Open requests sent to the signed-in user; throws AuthenticationRequiredException without one.</summary>
        Task<PaginationWrapper<FriendRequest>> GetPendingFriendRequestAsync(int pageNumber, int resultsPerPage);

        Task<int> GetPendingFriendRequestCountAsync();

        /// <summary>Forgets the signed-in user's profile id, so the next call looks it up again.</summary>
        void InvalidateCache();
    }
}
