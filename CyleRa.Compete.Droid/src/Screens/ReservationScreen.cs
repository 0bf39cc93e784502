using System;
using Android.OS;
using Cylera.Social.Model;
using CyleRa.Compete.Droid.Services;
using CyleRa.Social.Droid.Friends;
using CyleRa.Social.ViewModels.Friends;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// A reservation (opened from the invites and notifications): its friends-status block (028),
    /// whose button opens the friends list to invite golfers to it.
    /// </summary>
    public class ReservationScreen : BaseFriendsStatusIncludeFragment
    {
        /// <summary>A tee time holds four golfers: the owner invites at most three.</summary>
        private const int MaxInvites = 3;

        /// <summary>Invites can change until this many hours before the tee time.</summary>
        private const int InviteHoursBefore = 20;

        protected override IFriendsStatusIncludeServiceProvider ServiceProvider { get; } = new SocialServiceProvider();

        public override Action RefreshCellAction { protected get; set; }

        /// <summary>The screen of that reservation.</summary>
        public static ReservationScreen For(long reservationId)
        {
            var screen = new ReservationScreen { Arguments = new Bundle() };
            screen.Arguments.PutLong(nameof(ReservationId), reservationId);
            screen.Arguments.PutInt(nameof(MaxInvitesCount), MaxInvites);
            screen.Arguments.PutInt(nameof(InviteBeforeHours), InviteHoursBefore);
            return screen;
        }

        public override void ShowFindFriends() => MainActivity.Current?.OpenScreen(MainActivity.FindFriendsScreen, null);

        public override void ViewOrModifyInvites(bool isSplitPayment, long reservationId, bool isUserInteracting) =>
            MainActivity.Current?.OpenScreen(MainActivity.FriendsScreen, new FriendsScreen.Invite(reservationId, MaxInvitesCount, isSplitPayment));

        public override void ShowProfile(ProfileDetails profile) => MainActivity.Current?.OpenScreen(MainActivity.PublicProfileScreen, profile.ProfileId);

        public override void ShowHowItWorks() => MainActivity.Current?.OpenScreen("how_it_works", null);

        public override void ShowWriteReview(long courseId, long reviewId) => MainActivity.Current?.OpenScreen("write_review", reviewId);
    }
}
