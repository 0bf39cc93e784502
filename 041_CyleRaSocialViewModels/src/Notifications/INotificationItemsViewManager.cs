/*
 * Lets a notifications view model call back into the view. It covers result lists, outcomes of
 * friend requests and invites, navigation to courses, profiles, reservations and login, and error
 * messages.
 */
using System;
using System.Collections.Generic;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.Notifications
{
    /// <summary>
    /// The notifications screen, as NotificationsViewModel drives it.
    /// </summary>
    public interface INotificationItemsViewManager
    {
        /// <summary>
        /// Runs the given action on the main thread.
        /// </summary>
        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);

        /// <summary>
        /// The loadingMore flag is passed through with each result list.
        /// </summary>
        void OnNotificationResult(List<NotificationItem> list, bool loadingMore);

        void OnFriendRequestAccepted(string message, bool error);

        /// <summary>
        /// Receives the facility id and the primary reservation id for the invite.
        /// </summary>
        void OnAcceptInviteToPay(int facilityId, int primaryReservationId);

        void ShowAcceptedInvitePopUp(ReservationInviteDetail inviteDetail);

        void ShowCourseDetails(int facilityId, string facilityName);

        void ShowProfile(long profileId);

        void ShowLogin();

        void OnFindFriendsClicked();

        void OnApiErrorMessage(string message);

        void OnErrorMessage(string message);

        /// <summary>
        /// Gives the view the action that opens login, plus the title, subtitle and button texts to
        /// show with it.
        /// </summary>
        void OnUserNotAuthenticatedError(Action showLoginAction, string notificationsLoginTitle, string notificationsLoginSubTitle, string notificationsLoginBtn);

        /// <summary>Opens a reservation (the accepted-invite pop-up calls it).</summary>
        void ShowReservationDetails(long reservationId, bool isSplitPayment);
    }
}
