/*
 * Adapters and view holders for the notifications list. NotificationAdapter keys every row type on
 * its layout resource id: GetItemViewType maps an item's runtime type to a layout,
 * OnCreateViewHolder maps that layout back to a holder class, and OnBindViewHolder hands the item
 * to the matching holder's SetUi. The three methods must stay in step, and each throws
 * TypeLoadException for a type it doesn't know. NotificationErrorAdapter shows a single error row.
 * FriendRequestEmptyViewHolder renders the "no friend requests" item and starts the find-friends
 * action.
 */
using System.Collections.Generic;
using Android.Animation;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.Notifications;
using System;
using CyleRa.Social.Droid.Common;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class NotificationAdapter : RecyclerView.Adapter
    {
        protected List<NotificationItem> items;
        protected bool loadingMore;
        private int previousPos = -1;

        /// <summary>
        /// A null list counts as empty rather than failing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        /// <summary>
        /// Does not notify the RecyclerView. The caller has to swap or reset the adapter, as
        /// OnNotificationResult does.
        /// </summary>
        public virtual void SetItems(List<NotificationItem> items, bool loadingMore)
        {
            this.loadingMore = loadingMore;
            this.items = items;
        }

        /// <summary>
        /// Returns the live list, not a copy. The swipe handler removes entries from it directly
        /// and then raises the matching notifications.
        /// </summary>
        public virtual List<NotificationItem> GetItems() => items;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            bool forward = position > previousPos;
            var item = items[position];
            
            // The holder type was chosen from this same item's type in GetItemViewType, so each
            // `as` cast here matches its holder.
            if (holder is HeaderNotificationViewHolder)
            {
                HeaderNotificationViewHolder viewHolder = holder as HeaderNotificationViewHolder;
                viewHolder.SetUi(item as HeaderNotificationItem);
            }
            else if (holder is FriendRequestEmptyViewHolder)
            {
                FriendRequestEmptyViewHolder viewHolder = holder as FriendRequestEmptyViewHolder;
                viewHolder.SetUi(item as FriendRequestEmptyItem);
            }
            else if (holder is FriendRequestNotificationViewHolder)
            {
                FriendRequestNotificationViewHolder viewHolder = holder as FriendRequestNotificationViewHolder;
                viewHolder.SetUi(item as FriendRequestNotificationItem);
            }
            else if (holder is InvitePlayNotificationViewHolder)
            {
                InvitePlayNotificationViewHolder viewHolder = holder as InvitePlayNotificationViewHolder;
                viewHolder.SetUi(item as InvitePlayNotificationItem);
            }
            else if (holder is LoadMoreNotificationViewHolder)
            {
                LoadMoreNotificationViewHolder viewHolder = holder as LoadMoreNotificationViewHolder;
                viewHolder.SetUi(item as LoadMoreNotificationItem);
            }
            else
            {
                throw new System.TypeLoadException($"Unnespected type:{item?.GetType()?.FullName}");
            }

            // Skipped during load-more, so rows already on screen don't replay the entry
            // animation. Each animated row starts 400 px below its place at zero opacity, then
            // slides and fades in over 500 ms.
            if (!loadingMore && forward)
            {
                Animator[] ani = new Animator[] {
                    ObjectAnimator.OfFloat(holder.ItemView, "translationY", new float[] { 400, 0 }),
                    ObjectAnimator.OfFloat(holder.ItemView, "alpha",  new  float[] {0f, 1f })
                };
                AnimatorSet animator = new AnimatorSet();
                animator.PlayTogether(ani);
                animator.SetDuration(500);
                animator.Start();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is a layout id from GetItemViewType, so it serves both as the inflation
            // resource and as the selector for the holder class.
            var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            if (viewType == Resource.Layout.layout_notification_header_item)
            {
                return new HeaderNotificationViewHolder(itemView);
            }
            else if (viewType == Resource.Layout.layout_notification_no_result)
            {
                return new FriendRequestEmptyViewHolder(itemView);
            }
            else if (viewType == Resource.Layout.layout_pending_friend_request_item)
            {
                return new FriendRequestNotificationViewHolder(itemView);
            }
            else if (viewType == Resource.Layout.layout_notification_invite_play_item)
            {
                return new InvitePlayNotificationViewHolder(itemView);
            }
            else if (viewType == Resource.Layout.layout_pending_friend_request_load_more)
            {
                return new LoadMoreNotificationViewHolder(itemView);
            }
            throw new System.TypeLoadException($"Unnespected view id:{viewType}");
        }

        public override int GetItemViewType(int position)
        {
            var item = items[position];
            if (item is HeaderNotificationItem)
            {
                return Resource.Layout.layout_notification_header_item;
            }
            else if (item is FriendRequestEmptyItem)
            {
                // This layout is also used by AuthenticationRequiredAdapter, but here it is paired
                // with FriendRequestEmptyViewHolder.
                return Resource.Layout.layout_notification_no_result;
            }
            else if (item is FriendRequestNotificationItem)
            {
                return Resource.Layout.layout_pending_friend_request_item;
            }
            else if (item is InvitePlayNotificationItem)
            {
                return Resource.Layout.layout_notification_invite_play_item;
            }
            else if (item is LoadMoreNotificationItem)
            {
                return Resource.Layout.layout_pending_friend_request_load_more;
            }
            throw new System.TypeLoadException($"Unnespected type:{item?.GetType()?.FullName}");
        }
    }

    /// <summary>
    /// A one-row adapter that shows an error message. The message is handed to the holder only when
    /// the holder is created, and OnBindViewHolder does nothing, so SetErrorMessage has to be
    /// called before the adapter produces its holder.
    /// </summary>
    public class NotificationErrorAdapter : RecyclerView.Adapter
    {
        protected string message;
        public override int ItemCount => 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            return new NotificationErrorViewHolder(itemView,message);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.layout_notification_error_message;
        }

        public virtual void SetErrorMessage(string message)
        {
            this.message = message;
        }
    }

    public class NotificationErrorViewHolder : RecyclerView.ViewHolder
    {
        protected TextView Error => ItemView.FindViewById<TextView>(Resource.Id.errorTitle);

        public NotificationErrorViewHolder(View itemView,string message) : base(itemView)
        {
            // Sets the text once. The holder has no bind step that updates it later.
            Error.Text = message;
        }
    }

    /// <summary>
    /// Shows the placeholder row for an empty friend-request list, with title, subtitle and button
    /// text taken from the bound item.
    /// </summary>
    public class FriendRequestEmptyViewHolder : NotificationViewHolder<FriendRequestEmptyItem>
    {
        protected View Selectable => ItemView.FindViewById(Resource.Id.selectable);
        protected TextView Title => ItemView.FindViewById<TextView>(Resource.Id.title);
        protected TextView Subtitle => ItemView.FindViewById<TextView>(Resource.Id.subtitle);
        protected Button ActionBtn => ItemView.FindViewById<Button>(Resource.Id.actionBtn);
        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.imageView);

        public FriendRequestEmptyViewHolder(View itemView) : base(itemView)
        {
            // Registered once per holder, and it reads `item` when tapped, so a recycled holder
            // acts on whichever item it holds at that moment.
            Selectable.Click += (a, b) =>
            {
                item.FindFriends();
            };
            Image.SetImageDrawable(ItemView.Context.GetDrawable(Resource.Drawable.ic_friend_group));
        }

        public override void SetUi(FriendRequestEmptyItem item)
        {
            // Run first so that the base class receives the item before the texts are set.
            base.SetUi(item);
            
            Title.Text = item.Title;
            Subtitle.Text = item.Subtitle;
            ActionBtn.Text = item.TextBtn;
        }
    }
}
