/*
 * Generic base for every notification row; it holds the item the row currently displays, for its
 * subclasses and for callers.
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
using CyleRa.Social.ViewModels.Notifications;
using Android.Content;
using Resource = _Microsoft.Android.Resource.Designer.Resource;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public abstract class NotificationViewHolder <T> : RecyclerView.ViewHolder where T : NotificationItem
    {
        /// <summary>
        /// This is set only through SetUi. Subclass click handlers dereference it, so overrides
        /// call base.SetUi first.
        /// </summary>
        protected T item;

        public NotificationViewHolder(View itemView) : base(itemView)
        {
        }

        public virtual void SetUi(T item)
        {
            this.item = item;
        }

        /// <summary>
        /// Returns the last bound item, or null before any SetUi call.
        /// </summary>
        public T GetItem()
        {
            return this.item;
        }
    }
}
