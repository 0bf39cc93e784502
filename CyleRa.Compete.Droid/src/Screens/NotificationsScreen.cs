/*
 * Plugs this app's navigation and service provider into the shared BaseNotificationFragment. Each
 * override opens a MainActivity screen by name with a single id, or opens the login view.
 */
using CyleRa.Compete.Droid.Services;
using CyleRa.Social.Droid.Notifications;
using CyleRa.Social.ViewModels.Notifications;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The notifications screen (028): friend requests and play invites.
    /// </summary>
    public class NotificationsScreen : BaseNotificationFragment
    {
        /// <summary>
        /// One SocialServiceProvider per fragment, created when the instance is built.
        /// </summary>
        public override INotificationsServiceProvider ServiceProvider { get; } = new SocialServiceProvider();

        public override void OnFindFriendsClicked() => MainActivity.Current?.OpenScreen(MainActivity.FindFriendsScreen, null);

        /// <summary>
        /// Only the reservation id is used. Accepting an invite to pay opens the same reservation
        /// screen as ShowReservationDetails, which likewise ignores isSplitPayment.
        /// </summary>
        public override void OnAcceptInviteToPay(int facilityId, int primaryReservationId) => MainActivity.Current?.OpenScreen(MainActivity.ReservationScreen, primaryReservationId);

        public override void ShowCourseDetails(int facilityId, string facilityName) => MainActivity.Current?.OpenScreen(MainActivity.CourseDetailsScreen, facilityId);

        public override void ShowProfile(long profileId) => MainActivity.Current?.OpenScreen(MainActivity.PublicProfileScreen, profileId);

        public override void ShowLogin() => MainActivity.Current?.ShowLoginView();

        public override void ShowReservationDetails(long reservationId, bool isSplitPayment) => MainActivity.Current?.OpenScreen(MainActivity.ReservationScreen, reservationId);
    }
}
