/*
 * Declares every callback the friends list screen receives: the fetched page of friends, the
 * selection state while invitees are being picked, the save button and toolbar state, three busy
 * indicators, pop-ups, and messages for success and failure.
 */
using System;
using System.Collections.Generic;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Friends.DataWrappers;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// The friends list, as FriendsViewModel drives it; with SelectionMaxCount above zero it picks
    /// friends to invite to ReservationId.
    /// </summary>
    public interface IFriendsViewManager
    {
        /// <summary>Whose friends to list; null for the signed-in user.</summary>
        long? FriendProfileId { get; }

        long ReservationId { get; }

        int SelectionMaxCount { get; }

        bool IsSplitPayment { get; }

        int ResultsPerPage { get; }

        bool IsViewVisible { get; }

        void InvokeActionOnMainThread(Action action);

        /// <summary>
        /// There are three busy signals: this one names its sender, the next two ask for a spinner
        /// or a fullscreen overlay.
        /// </summary>
        void IsBusy(object sender, bool isBusy);

        void IsBusySpinner(bool isBusy);

        void IsBusyFullscreen(bool isBusy);

        /// <summary>
        /// Delivers a page of friends together with the text for the screen's button.
        /// </summary>
        void OnResult(IList<FriendItem> list, bool loadingMore, string btnText);

        void RefreshSelectedItems();

        /// <summary>
        /// Redraws the check mark of a single row, found by its index in the list.
        /// </summary>
        void UpdateCheckedItemStatus(int index);

        void OnSelectedItemsFull();

        void SetSaveBtnVisibility(bool visible);

        void SetSaveBtnEnable(bool enabled);

        void SetToobarVisibility(bool visible);

        void ShowErrorCantSelect(string message);

        void ShowItemDetails(FriendDetailPopUp item);

        void ShowProfile(ProfileDetails profile);

        void ShowSuccessMessage(string message);

        void OnErrorAlertMessage(string message);

        void OnErrorMessage(string message);

        void OnUserNotAuthenticatedError();
    }
}
