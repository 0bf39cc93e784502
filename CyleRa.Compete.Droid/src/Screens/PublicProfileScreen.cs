using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// A golfer's public profile (028), opened from find friends, the friends list and the
    /// notifications; the friend count opens their friends list.
    /// </summary>
    public class PublicProfileScreen : BasePublicProfileFragment
    {
        public PublicProfileScreen(long profileId) : base(profileId)
        {
        }

        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected override ISocialProfileService SocialProfileService => Locator.Get<ISocialProfileService>();

        protected override IFriendRequestService FriendRequestService => Locator.Get<IFriendRequestService>();

        protected override IBitmapPhotoRepository BitmapPhotoRepository => Locator.Get<IBitmapPhotoRepository>();

        protected override ISocialGeneralProviderService GeneralProviderService => Locator.Get<ISocialGeneralProviderService>();

        public override void OnNotAuthenticated() => MainActivity.Current?.ShowLoginView();

        public override void OnShowFriendListView() => MainActivity.Current?.OpenScreen(MainActivity.FriendsScreen, ProfileId);

        public override void OnShowScorecardsView() => MainActivity.Current?.OpenScreen("scorecards", null);

        public override void OnShowReservationHistoryView() => MainActivity.Current?.OpenScreen("reservation_history", null);

        public override void OnShowPersonalProfileView() => MainActivity.Current?.OpenScreen(MainActivity.PersonalProfileScreen, null);
    }
}
