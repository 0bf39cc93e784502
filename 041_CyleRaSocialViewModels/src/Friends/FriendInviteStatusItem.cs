/*
 * Adapts a reservation invite detail into a list item for an invitee, reading every value from the
 * invitee profile and tolerating a missing detail or profile. The view triggers the details and
 * profile callbacks supplied by the owner, and InvokeMainAction shows the profile. A negative
 * profile id marks an invite sent by email: the name is lower-cased and the location is replaced
 * by the invite-by-email text.
 */
using System;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.Friends
{
    public class FriendInviteStatusItem : IFriendInviteStatusItem
    {
        protected ReservationInviteDetail reservationDetail;
        protected Action showFriendDetailsAction;
        protected Action showFriendProfileAction;

        public IBitmapPhotoRepository BitmapPhotoRepository { get; }

        public FriendInviteStatusItem(ReservationInviteDetail reservationDetail, Action showFriendDetailsAction, Action showFriendProfileAction, IBitmapPhotoRepository bitmapPhotoRepository)
        {
            this.reservationDetail = reservationDetail;
            this.showFriendDetailsAction = showFriendDetailsAction;
            this.showFriendProfileAction = showFriendProfileAction;

            this.BitmapPhotoRepository = bitmapPhotoRepository;
        }

        /// <summary>
        /// A missing detail or profile yields 0, which IsByEmail treats as not sent by email.
        /// </summary>
        public long ProfileId => reservationDetail?.InviteeProfile?.ProfileId ?? default;
        public string FullName => IsByEmail ? reservationDetail?.InviteeProfile?.FormatFullName()?.ToLower() : reservationDetail?.InviteeProfile?.FormatFullName();
        public string FullNameInitials => reservationDetail?.InviteeProfile?.FormatNameInitials();
        public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(reservationDetail?.InviteeProfile?.AvatarUrl);

        public string FormattedLocation => IsByEmail ? CommonText.InviteByEmail : reservationDetail?.InviteeProfile?.Location?.FormatLocation();
        public ReservationInviteStatus? InviteStatus => reservationDetail?.Status;
        public bool IsByEmail => ProfileId < 0;
        /// <summary>
        /// Always false: these items cannot be selected, unlike FriendItem, which returns true.
        /// </summary>
        public bool IsSelecting => false;
        

        public void ShowFriendDetails()
        {
            showFriendDetailsAction?.Invoke();
        }

        public void InvokeMainAction()
        {
            ShowFriendProfile();
        }

        public void ShowFriendProfile()
        {
            showFriendProfileAction?.Invoke();
        }
    }
}
