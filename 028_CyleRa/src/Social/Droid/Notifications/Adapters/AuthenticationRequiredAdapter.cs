/*
 * A one-row list adapter that shows the "log in to see notifications" placeholder and runs a
 * supplied login action when that row is tapped. The view holder sets its texts and image once in
 * its constructor from shared text constants, so binding does nothing. The action is captured when
 * the holder is created, which means SetAction has to be called before the adapter is attached.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class AuthenticationRequiredAdapter : RecyclerView.Adapter
    {
        protected Action showLoginAction;

        /// <summary>
        /// Always exactly one row, whatever the data.
        /// </summary>
        public override int ItemCount => 1;

        /// <summary>
        /// Nothing to bind, since the holder fills its content in its constructor.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is the layout resource id returned by GetItemViewType, so it can be
            // inflated directly.
            var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            // Passes the action as it is now. A later SetAction does not reach a holder that
            // already exists.
            return new NotificationEmptyViewHolder(itemView, showLoginAction);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.layout_notification_no_result;
        }

        public virtual void SetAction(Action showLoginAction)
        {
            this.showLoginAction = showLoginAction;
        }
    }

    public class NotificationEmptyViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Each property calls FindViewById on every access, with no caching.
        /// </summary>
        protected View Selectable => ItemView.FindViewById(Resource.Id.selectable);
        protected TextView Title => ItemView.FindViewById<TextView>(Resource.Id.title);
        protected TextView Subtitle => ItemView.FindViewById<TextView>(Resource.Id.subtitle);
        protected Button ActionBtn => ItemView.FindViewById<Button>(Resource.Id.actionBtn);
        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.imageView);

        protected Action ClickAction { get; set; }

        public NotificationEmptyViewHolder(View itemView, Action showLoginAction) : base(itemView)
        {
            ClickAction = showLoginAction;

            Title.Text = CyleRa.Social.ViewModels.Utils.CommonText.NotificationsLoginTitle;
            Subtitle.Text = CyleRa.Social.ViewModels.Utils.CommonText.NotificationsLoginSubTitle;
            ActionBtn.Text = CyleRa.Social.ViewModels.Utils.CommonText.NotificationsLoginBtn;

            Image.SetImageDrawable(ItemView.Context.GetDrawable(Resource.Drawable.ic_notifications_off));
            // The handler reads ClickAction at tap time, and a null action makes the tap do
            // nothing.
            Selectable.Click += (a, b) =>
            {
                ClickAction?.Invoke();
            };
        }
    }
}
