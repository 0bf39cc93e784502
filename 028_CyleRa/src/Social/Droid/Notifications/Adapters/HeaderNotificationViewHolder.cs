/*
 * Shows a section heading row in the notification list, writing the bound item's title in upper
 * case; this row has no tap handling.
 */
using Android.Widget;
using Android.Views;
using Cylera.AmazingViews.Droid;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Transformations;
using AndroidX.RecyclerView.Widget;
using System;
using CyleRa.Social.ViewModels;
using Resource = _Microsoft.Android.Resource.Designer.Resource;
using CyleRa.Social.ViewModels.Notifications;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class HeaderNotificationViewHolder : NotificationViewHolder <HeaderNotificationItem>
    {
        protected TextView Title => ItemView.FindViewById<TextView>(Resource.Id.headerTitle);

        public HeaderNotificationViewHolder(View itemView) : base(itemView)
        {
        }

        public override void SetUi(HeaderNotificationItem item)
        {
            base.SetUi(item);

            // Title must not be null here, and ToUpper applies the current culture's casing rules.
            Title.Text = item.Title.ToUpper();
        }
    }
}
