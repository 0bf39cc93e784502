/*
 * Wraps one incoming friend request as a list item. Its display text is derived on each read from
 * the request's inviter profile. The accept, reject and show-profile buttons forward ids to
 * callbacks supplied by whoever builds the list.
 */
using System;
using CyleRa.Social.Media;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.ViewModels.Notifications
{
    public class FriendRequestNotificationItem : NotificationItem
    {
        public FriendRequest FriendRequest { get; }
        public string FullName => FriendRequest?.InviterProfile?.FormatFullName();
        public string FullNameInitials => FriendRequest?.InviterProfile?.FormatNameInitials();
        public string Location => FriendRequest?.InviterProfile?.Location?.FormatLocation();
        /// <summary>
        /// Relative age comes from the base FormatTime; for example, a request created 26 hours ago
        /// has Days equal to 1 and shows as Yesterday.
        /// </summary>
        public string TimeAgo => FormatTime(FriendRequest.CreatedDate);
        /// <summary>
        /// Null when no photo repository was supplied.
        /// </summary>
        public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(FriendRequest?.InviterProfile?.AvatarUrl);
        public IBitmapPhotoRepository BitmapPhotoRepository { get; }
        protected Action<long> ShowProfileAction { get; }
        protected Action<long> AcceptAction { get; }
        protected Action<long> RejectAction { get; }

        public FriendRequestNotificationItem(
            FriendRequest friendRequest,
            Action<long> showProfileAction,
            Action<long> acceptAction,
            Action<long> rejectAction,
            IBitmapPhotoRepository bitmapPhotoRepository)
        {
            this.ShowProfileAction = showProfileAction;
            this.FriendRequest = friendRequest;
            this.AcceptAction = acceptAction;
            this.RejectAction = rejectAction;
            this.BitmapPhotoRepository = bitmapPhotoRepository;

        }

        /// <summary>
        /// Accept and Reject pass the request id, not the inviter's profile id, so the callback
        /// acts on the request itself.
        /// </summary>
        public virtual void Accept() => AcceptAction?.Invoke(FriendRequest.FriendRequestId);
        public virtual void Reject() => RejectAction?.Invoke(FriendRequest.FriendRequestId);
        /// <summary>
        /// A missing inviter profile still invokes the callback, with profile id 0.
        /// </summary>
        public virtual void ShowProfile() => ShowProfileAction?.Invoke(FriendRequest?.InviterProfile?.ProfileId ?? 0L);
    }
}
