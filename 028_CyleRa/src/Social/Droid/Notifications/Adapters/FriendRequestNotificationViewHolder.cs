/*
 * Binds one friend-request notification into a RecyclerView row. The constructor wires the Accept,
 * Reject and profile taps once, and SetUi fills the text and avatar for whichever item the row
 * shows now. The tap handlers read the item field at click time, so they act on the item last
 * passed to SetUi. The avatar starts as an initials circle and is replaced by the downloaded,
 * circle-cropped picture only when that download succeeds.
 */
using Android.Widget;
using Android.Views;
using Cylera.AmazingViews.Droid;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Transformations;
using AndroidX.RecyclerView.Widget;
using System;
using FFImageLoading.Views;
using CyleRa.Social.ViewModels;
using Resource = _Microsoft.Android.Resource.Designer.Resource;
using CyleRa.Social.ViewModels.Notifications;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class FriendRequestNotificationViewHolder : NotificationViewHolder <FriendRequestNotificationItem>
    {
        /// <summary>
        /// Each of these view properties runs FindViewById on every access rather than caching the
        /// lookup.
        /// </summary>
        protected TextView Title => ItemView.FindViewById<TextView>(Resource.Id.invitationLabel);
        protected TextView Subtitle => ItemView.FindViewById<TextView>(Resource.Id.inviteTime);
        protected TextView Time => ItemView.FindViewById<TextView>(Resource.Id.userHour);
        protected Button AcceptBtn => ItemView.FindViewById<Button>(Resource.Id.acceptBtn);
        protected Button RejectBtn => ItemView.FindViewById<Button>(Resource.Id.declineBtn);
        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.userImage);
        protected TextCircleView InitialsCircleView => ItemView.FindViewById<TextCircleView>(Resource.Id.textCircleView);
        protected View InviterLayout => ItemView.FindViewById<View>(Resource.Id.inviterLayout);

        /// <summary>
        /// Handlers are attached once per holder, so rebinding a recycled row never stacks
        /// duplicate subscriptions.
        /// </summary>
        public FriendRequestNotificationViewHolder(View itemView) : base(itemView)
        {
            AcceptBtn.Click += (a, b) =>
            {
                item.Accept();
            };

            RejectBtn.Click += (a, b) =>
            {
                item.Reject();
            };

            InviterLayout.Click += (a, b) =>
            {
                item.ShowProfile();
            };

            Title.Click += (a, b) =>
            {
                item.ShowProfile();
            };
        }

        public override void SetUi(FriendRequestNotificationItem item)
        {
            // Storing the item first lets the handlers wired in the constructor reach the newly
            // bound item.
            base.SetUi(item);

            this.Title.Text = item.FullName;
            this.Subtitle.Text = item.Location;
            this.Time.Text = item.TimeAgo;

            InitialsCircleView.Visibility = ViewStates.Visible;
            InitialsCircleView.SetValue(item.FullNameInitials);

            // Clearing the bitmap keeps a recycled row from showing the previous user's picture
            // while the new one loads, or when the new item has no URL.
            Image.SetImageBitmap(null);

            if (!String.IsNullOrWhiteSpace(item.UserImageUrl))
            {
                FFImageLoading.ImageService.Instance.LoadUrl(item.UserImageUrl)
                    .Success(() =>
                    {
                        // Post queues the visibility change on the view's UI thread instead of
                        // running it inside the loader's callback.
                        ItemView.Post(() =>
                        {
                            InitialsCircleView.Visibility = ViewStates.Gone;
                        });
                    })
                    .Error(e =>
                    {
                        ItemView.Post(() =>
                        {
                            InitialsCircleView.Visibility = ViewStates.Visible;
                        });
                    })
                    .Transform(new CircleTransformation())
                    .Into(Image);
            }
        }
    }
}
