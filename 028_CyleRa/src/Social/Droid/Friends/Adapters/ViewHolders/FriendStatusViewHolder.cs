/*
 * Row for a friend's invite status, with a placeholder mode for when there is nobody to list.
 * SetUi stores the friend and draws the circular photo, then the status badge; the order matters
 * because AddImageCircle clears the badge image. SetDefaultUi drops the friend, cancels any photo
 * still loading, shows a search icon and ends with the add badge. The click opens details only
 * while a friend is bound.
 */
using System;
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
    public class FriendStatusViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Null in placeholder mode. The click then does nothing, and AddStatusImage picks the add
        /// badge.
        /// </summary>
        protected FriendInviteStatusItem item;

        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.image);
        protected ImageView StatusImg => ItemView.FindViewById<ImageView>(Resource.Id.status);
        protected TextView Name => ItemView.FindViewById<TextView>(Resource.Id.textView);
        protected Cylera.AmazingViews.Droid.TextCircleView TextCircle => ItemView.FindViewById<Cylera.AmazingViews.Droid.TextCircleView>(Resource.Id.textCircleView);

        public FriendStatusViewHolder(View view) : base(view)
        {
        }

        /// <summary>
        /// Internal so the adapter can call it for its single empty-list row.
        /// </summary>
        internal void SetDefaultUi()
        {
            item = null;
            // Cancels a load still pending from an earlier binding, so it cannot overwrite the
            // search icon below.
            ImageService.Instance.CancelWorkForView(Image);
            // Hides the initials and clears the name, so the placeholder shows only the icon and
            // the badge.
            TextCircle.Visibility = ViewStates.Gone;
            Image.SetImageResource(Resource.Drawable.ic_gn_search);
            Name.Text = String.Empty;
            this.AddStatusImage();
        }

        /// <summary>
        /// Call once per holder; each call adds another handler.
        /// </summary>
        public virtual void Initialize()
        {
            ItemView.Click += (a, b) =>
            {
                this.item?.ShowFriendDetails();
            };
        }

        /// <summary>
        /// item must be non-null, because its fields are read directly.
        /// </summary>
        public virtual void SetUi(FriendInviteStatusItem item)
        {
            this.item = item;
            this.Name.Text = item.FullName;
            this.AddImageCircle();
            this.AddStatusImage();
        }

        protected virtual void AddImageCircle()
        {
            // Shows the initials and clears both images, so a recycled row drops the previous
            // friend's photo and badge before the new load.
            TextCircle.SetValue(item.FullNameInitials);
            TextCircle.Visibility = ViewStates.Visible;
            this.Image.SetImageBitmap(null);
            this.StatusImg.SetImageBitmap(null);

            FFImageLoading.ImageService.Instance
                .LoadUrl(item.UserImageUrl)
                .Success(() =>
                {
                    // Posted so the change runs on the UI thread. Success hides the initials;
                    // failure keeps them as the fallback.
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
            // Reset to visible, since the default branch hides the badge and a recycled row would
            // otherwise keep it hidden.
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
                        // Statuses other than accepted, rejected and pending hide the badge.
                        this.StatusImg.Visibility = ViewStates.Gone;
                        break;

                }
            }
            else
            {
                // Reached from SetDefaultUi, which nulls item first, so the placeholder row gets
                // the add badge.
                this.StatusImg.SetBackgroundResource(Resource.Drawable.sh_friend_status_blue_background);
                StatusImg.SetImageResource(Resource.Drawable.ic_invite_add);
            }
        }
    }
}
