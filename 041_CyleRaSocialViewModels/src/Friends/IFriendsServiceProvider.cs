/*
 * Groups four services into one read-only set: friend requests, invites to play, social profiles
 * and photos.
 */
using Cylera.Social.Services;
using CyleRa.Social.Media;
using CyleRa.Social.Services;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// Services of the friends list.
    /// </summary>
    public interface IFriendsServiceProvider
    {
        IFriendRequestService FriendRequestService { get; }

        IInvitePlayService InvitePlayService { get; }

        ISocialProfileService SocialProfileService { get; }

        IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
