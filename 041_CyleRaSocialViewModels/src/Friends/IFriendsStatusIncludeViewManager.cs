using System;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Friends.DataWrappers;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// The invite status block of a reservation, as FriendsStatusIncludeViewModel drives it.
    /// </summary>
    public interface IFriendsStatusIncludeViewManager
    {
        long ReservationId { get; }

        int MaxInvitesCount { get; }

        /// <summary>Hours before the tee time after which invites can no longer change.</summary>
        int InviteBeforeHours { get; }

        bool IsAllowedToShowAutoPopUp { get; }

        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);

        void OnResult();

        void OnErrorMessage(string message);

        void OnUserNotAuthenticatedError();

        void ShowProfile(ProfileDetails profile);

        void ShowItemDetails(FriendDetailPopUp popUp);

        void ShowFindFriends();

        void ShowHowItWorks();

        void ShowWriteReview(long courseId, long reviewId);

        void ViewOrModifyInvites(bool isSplitPayment, long reservationId, bool isUserInteracting);
    }
}
