/*
 * Bundles the three services the golfer search screen needs: searching golfers, sending friend
 * requests and loading profile photos.
 */
using Cylera.Social.Services;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.SearchFriend
{
    /// <summary>
    /// Services of the golfer search screen.
    /// </summary>
    public interface ISearchGnFriendServiceProvider
    {
        ISocialSearchFriendService SocialSearchFriendService { get; }

        IFriendRequestService FriendRequestService { get; }

        IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
