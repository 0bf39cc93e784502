/*
 * Shows another golfer's public profile through BasePublicProfileFragment and adds a
 * CompetePublicProfileCard below the base content. The base builds the view, then OnViewCreated
 * appends the card to ContentView. OnDestroyView invalidates the card before the base tears the
 * view down. The service properties resolve from Locator on each access, and the navigation
 * callbacks open MainActivity screens by name.
 */
using Android.OS;
using Android.Views;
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
    /// notifications; the friend count opens their friends list. Compete's card and tab follow it.
    /// </summary>
    public class PublicProfileScreen : BasePublicProfileFragment
    {
        private Account.CompetePublicProfileCard competeCard;

        public PublicProfileScreen(long profileId) : base(profileId)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // A null ProfileId is passed to the card as 0.
            competeCard = new Account.CompetePublicProfileCard(Activity, ContentView, ProfileId ?? 0);
            ContentView.AddView(competeCard.View);
        }

        public override void OnDestroyView()
        {
            // competeCard stays null until OnViewCreated sets it, and the null-conditional covers
            // that case.
            competeCard?.Invalidate();
            base.OnDestroyView();
        }

        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected override ISocialProfileService SocialProfileService => Locator.Get<ISocialProfileService>();

        protected override IFriendRequestService FriendRequestService => Locator.Get<IFriendRequestService>();

        protected override IBitmapPhotoRepository BitmapPhotoRepository => Locator.Get<IBitmapPhotoRepository>();

        protected override ISocialGeneralProviderService GeneralProviderService => Locator.Get<ISocialGeneralProviderService>();

        public override void OnNotAuthenticated() => MainActivity.Current?.ShowLoginView();

        /// <summary>
        /// Passes this profile's id, which may be null, so the friends list belongs to the golfer
        /// shown.
        /// </summary>
        public override void OnShowFriendListView() => MainActivity.Current?.OpenScreen(MainActivity.FriendsScreen, ProfileId);

        /// <summary>
        /// Scorecards and reservation history are opened by literal screen names.
        /// </summary>
        public override void OnShowScorecardsView() => MainActivity.Current?.OpenScreen("scorecards", null);

        public override void OnShowReservationHistoryView() => MainActivity.Current?.OpenScreen("reservation_history", null);

        public override void OnShowPersonalProfileView() => MainActivity.Current?.OpenScreen(MainActivity.PersonalProfileScreen, null);
    }
}
