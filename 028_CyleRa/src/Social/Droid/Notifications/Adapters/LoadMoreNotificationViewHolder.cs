/*
 * Gives the notification list a tappable row that asks the bound item to load more notifications.
 * It keeps the base SetUi, which only stores the item.
 */
using Android.Widget;
using Android.Views;
using Cylera.AmazingViews.Droid;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Transformations;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Views;
using CyleRa.Social.ViewModels;
using Resource = _Microsoft.Android.Resource.Designer.Resource;
using CyleRa.Social.ViewModels.Notifications;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class LoadMoreNotificationViewHolder : NotificationViewHolder <LoadMoreNotificationItem>
    {
        protected View Selectable => ItemView.FindViewById<View>(Resource.Id.selectable);

        public LoadMoreNotificationViewHolder(View itemView) : base(itemView)
        {
            // The handler reads item at tap time, so it acts on whatever SetUi bound last.
            Selectable.Click += (a, b) =>
            {
                item.LoadMore();
            };
        }
    }
}
