using Android.OS;
using Cylera.Social.Model;
using CyleRa.Compete.Droid.Services;
using CyleRa.Social.Droid.Friends;
using CyleRa.Social.ViewModels.Friends;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The friends list (028): the signed-in golfer's, or another golfer's; with a reservation in
    /// its arguments, inviting friends to it.
    /// </summary>
    public class FriendsScreen : BaseFriendFragment
    {
        protected override IFriendsServiceProvider ServiceProvider { get; } = new SocialServiceProvider();

        public override int ResultsPerPage { get; protected set; } = 25;

        public override void ShowProfile(ProfileDetails profile) => MainActivity.Current?.OpenScreen(MainActivity.PublicProfileScreen, profile.ProfileId);

        /// <summary>The friends list; inviting to the reservation when one is given.</summary>
        public static FriendsScreen For(Invite invite)
        {
            var screen = new FriendsScreen();
            if (invite != null)
            {
                screen.Arguments = new Bundle();
                screen.Arguments.PutLong("ReservationId", invite.ReservationId);
                screen.Arguments.PutInt("SelectionMaxCount", invite.MaxCount);
                screen.Arguments.PutBoolean("IsSplitPayment", invite.IsSplitPayment);
            }

            return screen;
        }

        /// <summary>The friends of that golfer.</summary>
        public static FriendsScreen Of(long profileId)
        {
            var screen = new FriendsScreen { Arguments = new Bundle() };
            screen.Arguments.PutLong("FriendProfileId", profileId);
            return screen;
        }

        public override void ShowFindFriends() => MainActivity.Current?.OpenScreen(MainActivity.FindFriendsScreen, null);

        /// <summary>The reservation friends are invited to, and how many may be.</summary>
        public record Invite(long ReservationId, int MaxCount, bool IsSplitPayment);
    }
}
