/*
 * Holds the four services the friend suggestions list needs. Each is checked for null once, at
 * construction, and then exposed read-only, so a consumer of the provider never sees a null
 * service.
 */
using System;
using CyleRa.Social.Media;
using CyleRa.Social.ViewModels.FriendSuggestions;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Services;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// Hands the friend suggestions list the services Compete registered.
    /// </summary>
    public class FriendSuggestionsServiceProvider : IFriendSuggestionsServiceProvider
    {
        /// <summary>
        /// Each argument is checked in order, so when several are null the ArgumentNullException
        /// names the first one, and no half-filled provider is ever built.
        /// </summary>
        public FriendSuggestionsServiceProvider(IFriendRequestService friendRequestService, ISocialSearchFriendService socialSearchFriendService,
            IAuthenticationService authenticationService, IBitmapPhotoRepository bitmapPhotoRepository)
        {
            FriendRequestService = friendRequestService ?? throw new ArgumentNullException(nameof(friendRequestService));
            SocialSearchFriendService = socialSearchFriendService ?? throw new ArgumentNullException(nameof(socialSearchFriendService));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            BitmapPhotoRepository = bitmapPhotoRepository ?? throw new ArgumentNullException(nameof(bitmapPhotoRepository));
        }

        public IFriendRequestService FriendRequestService { get; }

        public ISocialSearchFriendService SocialSearchFriendService { get; }

        public IAuthenticationService AuthenticationService { get; }

        public IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
