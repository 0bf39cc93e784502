/*
 * Row for a friend on an invitation: name, a circular photo over an initials fallback, and a badge
 * for the invite status. SetUi stores the friend, then draws the photo and then the badge. The
 * order matters because AddImageCircle clears the badge image that AddStatusImage sets. Initialize
 * wires a click that opens the current friend's details, and Animate fades the row in for the
 * adapter.
 */
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Friends;
using Android.Animation;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters.ViewHolders
{
    public class FriendInviteSelectedViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Read by the click handler at tap time, so a recycled row opens its current friend.
        /// </summary>
        protected FriendItem item;

        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.image);
        protected ImageView StatusImg => ItemView.FindViewById<ImageView>(Resource.Id.status);
        protected TextView Name => ItemView.FindViewById<TextView>(Resource.Id.textView);
        protected Cylera.AmazingViews.Droid.TextCircleView TextCircle => ItemView.FindViewById<Cylera.AmazingViews.Droid.TextCircleView>(Resource.Id.textCircleView);

        public FriendInviteSelectedViewHolder(View itemView) : base(itemView)
        {
        }

        public virtual void Animate()
        {
            // Fades the whole row from transparent to opaque over 500 ms.
            Animator animation = ObjectAnimator.OfFloat(
                ItemView,
                "alpha",
                0f,
                1).SetDuration(500);
            animation.Start();
        }
        
        public virtual void Initialize()
        {
            // Call once per holder; repeated calls add duplicate handlers.
            ItemView.Click += (a, b) =>
            {
                this.item?.ShowFriendDetails();
            };
        }

        /// <summary>
        /// item must be non-null, because FullName is read directly.
        /// </summary>
        public virtual void SetUi(FriendItem item)
        {
            this.item = item;
            this.Name.Text = item.FullName;
            this.AddImageCircle();
            this.AddStatusImage();
        }

        protected virtual void AddImageCircle()
        {
            // Shows the initials and clears both images up front, so a recycled row never keeps
            // the previous friend's photo or badge.
            TextCircle.SetValue(item.FullNameInitials);
            TextCircle.Visibility = ViewStates.Visible;
            this.Image.SetImageBitmap(null);
            this.StatusImg.SetImageBitmap(null);

            FFImageLoading.ImageService.Instance
                .LoadUrl(item.UserImageUrl)
                .Success(() =>
                {
                    // The callbacks post to the view so visibility changes run on the UI thread.
                    // Success hides the initials; an error keeps them.
                    ItemView.Post(() =>
                    {
                        TextCircle.Visibility = ViewStates.Gone;
                    });
                })
                .Error((e) =>
                {
                    ItemView.Post(() =>
                    {
                        TextCircle.Visibility = ViewStates.Visible;
                    });
                })
                .Transform(new CircleTransformation())
                .Into(Image);
        }

        protected virtual void AddStatusImage()
        {
            // Visibility is reset first because the default branch hides the badge, and a recycled
            // row would otherwise stay hidden.
            this.StatusImg.Visibility = ViewStates.Visible;
            if (this.item is not null)
            {
                switch (item.InviteStatus)
                {
                    case ReservationInviteStatus.Accepted:
                        this.StatusImg.SetBackgroundResource(Resource.Drawable.sh_friend_status_green_background);
                        StatusImg.SetImageResource(Resource.Drawable.ic_invite_accepted);
                        break;
                    case ReservationInviteStatus.Rejected:
                        this.StatusImg.SetBackgroundResource(Resource.Drawable.sh_friend_status_red_background);
                        StatusImg.SetImageResource(Resource.Drawable.ic_invite_canceled);
                        break;
                    case ReservationInviteStatus.Pending:
                        this.StatusImg.SetBackgroundResource(Resource.Drawable.sh_friend_status_blue_background);
                        StatusImg.SetImageResource(Resource.Drawable.ic_invite_pending);
                        break;
                    default:
                        // Any status other than accepted, rejected or pending hides the badge.
                        this.StatusImg.Visibility = ViewStates.Gone;
                        break;

                }
            }
            else
            {
                // With no friend set, shows the add badge on the blue background.
                this.StatusImg.SetBackgroundResource(Resource.Drawable.sh_friend_status_blue_background);
                StatusImg.SetImageResource(Resource.Drawable.ic_invite_add);
            }
        }
    }
}
