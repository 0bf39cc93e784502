/*
 * Groups four services into one object so they can be handed over together: friend requests,
 * friend search, authentication and photo loading. Implementers expose each one as a read-only
 * property.
 */
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Services;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.FriendSuggestions
{
    /// <summary>
    /// Services of the friend suggestions list.
    /// </summary>
    public interface IFriendSuggestionsServiceProvider
    {
        IFriendRequestService FriendRequestService { get; }

        ISocialSearchFriendService SocialSearchFriendService { get; }

        IAuthenticationService AuthenticationService { get; }

        IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
