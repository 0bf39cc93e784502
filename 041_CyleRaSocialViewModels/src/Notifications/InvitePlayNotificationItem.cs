/*
 * Presents one reservation invite as a list item. Every display property is computed on each read
 * from the stored invite detail, and falls back to 0, false or null when any link in the chain is
 * missing. The reservation's group flag chooses between the invite-to-pay and invite-to-play
 * wording for both the title and the accept button. Button presses go to callbacks given at
 * construction. Accept, reject and dismiss hand over the item itself, so the handler can read
 * InviteId, ReservationId or FacilityId from it.
 */
using System;
using CyleRa.Social.Media;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.ViewModels.Notifications
{
    public class InvitePlayNotificationItem : NotificationItem
    {
        /// <summary>
        /// Protected and not read-only, so a subclass may replace the invite, and all computed
        /// properties follow the new value.
        /// </summary>
        protected ReservationInviteDetail reservationInviteDetail;

        public IBitmapPhotoRepository BitmapPhotoRepository { get; }
        public virtual int InviteId => reservationInviteDetail?.InviteId ?? 0;
        public virtual int ReservationId => reservationInviteDetail?.ReservationId ?? 0;
        public virtual int FacilityId => reservationInviteDetail?.ReservationDetail?.FacilityDetail?.Id ?? 0;
        public bool IsSplitPayment => reservationInviteDetail?.ReservationDetail?.IsGroupReservation ?? false;
        public string InviterName => reservationInviteDetail?.InviterProfile?.FormatFullName();
        public string FullNameInitials => reservationInviteDetail?.InviterProfile?.FormatNameInitials();
        /// <summary>
        /// InviterName is the only format argument, so the chosen CommonText string supplies the
        /// rest of the wording.
        /// </summary>
        public string Title => string.Format(
                IsSplitPayment ? CommonText.ReservationTitleInviteToPay : CommonText.ReservationTitleInviteToPlay,
                InviterName);
        public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(reservationInviteDetail?.InviterProfile?.AvatarUrl);
        public string AcceptActionTitle => IsSplitPayment ? CommonText.ReservationActionAcceptInviteToPay : CommonText.ReservationActionAcceptInviteToPlay;
        public string FacilityName => reservationInviteDetail?.ReservationDetail?.FacilityDetail?.Name;
        public string FacilityImageUrl => reservationInviteDetail?.ReservationDetail?.FacilityDetail?.FullSizeImagePath;
        public string FormattedDate => FormattedTextHelper.FormatCustomReservationInviteDetail(reservationInviteDetail);
        public string FormattedLocation => reservationInviteDetail?.ReservationDetail?.FacilityDetail?.Address?.FormatLocation();
        /// <summary>
        /// For example, 4 players gives "4 Golfers"; if the reservation detail is missing, the
        /// number part is empty and only " Golfers" remains.
        /// </summary>
        public string FormattedGolfers => $"{reservationInviteDetail?.ReservationDetail?.Players} Golfers";
        public float Ratings => GetRatings();


        protected Action<InvitePlayNotificationItem> AcceptAction { get; }
        protected Action<InvitePlayNotificationItem> RejectAction { get; }
        protected Action<InvitePlayNotificationItem> DismissAction { get; }
        protected Action<int, string> ShowCourseDetailsAction { get; }
        protected Action<long> ShowProfileAction { get; }

        public InvitePlayNotificationItem(
            ReservationInviteDetail reservationInviteDetail,
            Action<InvitePlayNotificationItem> acceptAction,
            Action<InvitePlayNotificationItem> rejectAction,
            Action<InvitePlayNotificationItem> dismissAction,
            Action<int, string> showCourseDetailsAction,
            Action<long> showProfileAction,
            IBitmapPhotoRepository bitmapPhotoRepository)
        {
            this.BitmapPhotoRepository = bitmapPhotoRepository;
            this.reservationInviteDetail = reservationInviteDetail;
            this.AcceptAction = acceptAction;
            this.RejectAction = rejectAction;
            this.DismissAction = dismissAction;
            this.ShowCourseDetailsAction = showCourseDetailsAction;
            this.ShowProfileAction = showProfileAction;
        }

        /// <summary>
        /// The decimal average rating is cast to float; a missing rating gives 0.
        /// </summary>
        protected virtual float GetRatings() => (float) (reservationInviteDetail?.ReservationDetail?.FacilityDetail?.Rating?.AverageRating ?? 0m);
        public virtual void ShowProfile() => ShowProfileAction?.Invoke(reservationInviteDetail?.InviterProfile?.ProfileId ?? 0L);
        public virtual void ShowCourseDetails()
        {
            FacilityDetail facilityDetail = reservationInviteDetail?.ReservationDetail?.FacilityDetail;
            // A missing facility still invokes the callback, with id 0 and an empty name.
            ShowCourseDetailsAction?.Invoke(facilityDetail?.Id ?? 0, facilityDetail?.Name ?? string.Empty);
        }
        /// <summary>
        /// Each of these three does nothing when its callback is null.
        /// </summary>
        public virtual void Accept() => AcceptAction?.Invoke(this);
        public virtual void Reject() => RejectAction?.Invoke(this);
        public virtual void Dismiss() => DismissAction?.Invoke(this);
    }
}
