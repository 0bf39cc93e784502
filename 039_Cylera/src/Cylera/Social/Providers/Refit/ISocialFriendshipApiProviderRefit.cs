/*
 * Declares the Refit contract for friend requests and friend lists. Refit generates an
 * implementation in which each method sends one HTTP request to the relative route shown. It fills
 * each {placeholder} from the argument of the same name and deserializes the JSON reply into the
 * return type. The interface-level Headers attribute adds Accept: application/json to every call,
 * and every method here also carries CustomerTokenHeader.
 */
using System.Threading.Tasks;
using Cylera.Social.Model;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace Cylera.Social.Providers.Refit
{
    [Headers("Accept: application/json")]
    public interface ISocialFriendshipApiProviderRefit
    {
        [CustomerTokenHeader]
        [Post("/social/friend-requests")]
        Task<FriendRequest> SendFriendRequestAsync([Body] FriendRequestCreate request);

        [CustomerTokenHeader]
        [Get("/social/friend-requests/by/token/{token}")]
        Task<FriendRequest> GetFriendRequestByTokenAsync(string token);

        [CustomerTokenHeader]
        [Get("/social/profiles/{profileId}/friend-request")]
        Task<FriendRequest> GetFriendRequestSentToOrFromProfileAsync(long profileId);

        [CustomerTokenHeader]
        [Get("/social/profiles/{profileId}/friend-requests?type=SentTo")]
        Task<PaginationWrapper<FriendRequest>> GetFriendRequestsSentToProfileAsync(long profileId, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage);

        [CustomerTokenHeader]
        [Get("/social/profiles/{profileId}/friend-requests?type=SentBy")]
        Task<PaginationWrapper<FriendRequest>> GetFriendRequestsSentByProfileAsync(long profileId, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage);

        [CustomerTokenHeader]
        [Post("/social/friend-requests/{friendRequestId}/accept")]
        Task ApproveFriendRequestAsync(long friendRequestId);


        [CustomerTokenHeader]
        [Post("/social/friend-requests/{friendRequestId}/reject")]
        Task RejectFriendRequestAsync(long friendRequestId);

        [CustomerTokenHeader]
        [Get("/social/profiles/{profileId}/friends?page={pageNumber}&results-per-page={resultsPerPage}")]
        Task<System.Collections.Generic.IList<ProfileDetails>> GetFriendsForProfileAsync(long profileId, int pageNumber, int resultsPerPage);

        [CustomerTokenHeader]
        [Delete("/social/profiles/{profileId}/friends/{friendIdToDelete}")]
        Task DeleteFriendForProfileAsync(long profileId, long friendIdToDelete);
    }
}
