/*
 * Groups four services into one read-only set: friend requests, invites to play, authentication
 * and photos.
 */
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Services;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.Notifications
{
    /// <summary>
    /// Services of the notifications screen.
    /// </summary>
    public interface INotificationsServiceProvider
    {
        IFriendRequestService FriendRequestService { get; }

        IInvitePlayService InvitePlayService { get; }

        IAuthenticationService AuthenticationService { get; }

        IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
