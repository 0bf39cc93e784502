/*
 * A selectable friend row built from a profile and owner-supplied callbacks. Its status is not
 * stored: getStatusFun is called on each read, so the owner's current state is always returned.
 * Selection stores the tick time at which the row was selected, which lets the owner order
 * selected rows by when they were picked, and InvokeMainAction runs the optional delete callback.
 */
using System;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.Friends
{
    public class FriendItem : IFriendInviteStatusItem
    {
        protected Action checkOrUncheckAction;
        protected Action showFriendDetailsAction;
        protected Action? deleteAction;
        protected Action showFriendProfileAction;
        protected Func<FriendItemStatus> getStatusFun;

        public IBitmapPhotoRepository BitmapPhotoRepository { get; }
        public ProfileDetails ProfileDetails { get; }

        public FriendItem(ProfileDetails profileDetails, Action checkOrUncheckAction, Action showFriendDetailsAction, Action? deleteAction, Action showFriendProfileAction, Func<FriendItemStatus> getStatusFun, IBitmapPhotoRepository bitmapPhotoRepository)
        {
            this.ProfileDetails = profileDetails;
            this.checkOrUncheckAction = checkOrUncheckAction;
            this.showFriendDetailsAction = showFriendDetailsAction;
            this.deleteAction = deleteAction;
            this.showFriendProfileAction = showFriendProfileAction;
            this.getStatusFun = getStatusFun;

            this.BitmapPhotoRepository = bitmapPhotoRepository;
        }

        public string FullName => IsByEmail ? ProfileDetails?.FormatFullName()?.ToLower() : ProfileDetails?.FormatFullName();
        public string FullNameInitials => ProfileDetails?.FormatNameInitials();
        public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(ProfileDetails?.AvatarUrl);

        public string FormattedLocation => IsByEmail ? CommonText.InviteByEmail : ProfileDetails?.Location?.FormatLocation();
        /// <summary>
        /// Returns null when no status function was given.
        /// </summary>
        public FriendItemStatus? Status => getStatusFun?.Invoke();
        public ReservationInviteStatus? InviteStatus { get; set; }
        /// <summary>
        /// ProfileDetails is dereferenced here without a null check, so a null profile throws here
        /// and therefore also in FullName and FormattedLocation, which read IsByEmail first.
        /// </summary>
        public bool IsByEmail => ProfileDetails.ProfileId < 0;

        /// <summary>
        /// Null means not selected; otherwise DateTime.Now.Ticks from the moment of selection.
        /// </summary>
        public long? SelectedTimeTicks { get; protected set; }

        public bool IsSelected => SelectedTimeTicks != null;

        /// <summary>
        /// Toggles selection; selecting again after a deselect records a new, later time.
        /// </summary>
        public void SelectOrDeselect()
        {
            if (IsSelected) SelectedTimeTicks = null;
            else SelectedTimeTicks = DateTime.Now.Ticks;
        }

        public bool IsSelecting => true;

        /// <summary>
        /// Only runs the owner's callback; it does not change SelectedTimeTicks, which
        /// SelectOrDeselect alone updates.
        /// </summary>
        public void CheckOrUncheck()
        {
            checkOrUncheckAction?.Invoke();
        }

        public void InvokeMainAction()
        {
            deleteAction?.Invoke();
        }

        public void ShowFriendProfile()
        {
            showFriendProfileAction?.Invoke();
        }

        public void ShowFriendDetails()
        {
            showFriendDetailsAction?.Invoke();
        }
    }
}
