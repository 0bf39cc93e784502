/*
 * One object serves every social provider interface the social view models take. Each property
 * fetches its service from the Locator at the moment it is read. Nothing is cached, so a
 * registration made later is picked up on the next read.
 */
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Social.Media;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Notifications;
using CyleRa.Social.ViewModels.PrivacySettings;
using CyleRa.Social.ViewModels.SearchFriend;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The services the social screens ask for, from the Locator.
    /// </summary>
    public class SocialServiceProvider : IPrivacySettingServiceProvider, INotificationsServiceProvider, ISearchGnFriendServiceProvider, IFriendsServiceProvider, IFriendsStatusIncludeServiceProvider
    {
        public IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        public ISocialUserProfileApiProvider SocialProfileProvider => Locator.Get<ISocialUserProfileApiProvider>();

        public ISocialPrivacySettingsApiProvider SocialPrivacySettingsApiProvider => Locator.Get<ISocialPrivacySettingsApiProvider>();

        public IFriendRequestService FriendRequestService => Locator.Get<IFriendRequestService>();

        public ISocialSearchFriendService SocialSearchFriendService => Locator.Get<ISocialSearchFriendService>();

        /// <summary>
        /// Written with its full namespace, which selects the CyleRa.Social.Services interface
        /// among the imported namespaces.
        /// </summary>
        public CyleRa.Social.Services.ISocialProfileService SocialProfileService => Locator.Get<CyleRa.Social.Services.ISocialProfileService>();

        public IInvitePlayService InvitePlayService => Locator.Get<IInvitePlayService>();

        public IBitmapPhotoRepository BitmapPhotoRepository => Locator.Get<IBitmapPhotoRepository>();
    }
}
