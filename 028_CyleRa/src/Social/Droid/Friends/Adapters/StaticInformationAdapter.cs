/*
 * Shows exactly one informational row (image, title, subtitle, button text) and raises BtnClicked
 * when the row is tapped.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters
{
    public class StaticInformationAdapter : RecyclerView.Adapter
    {
        protected string title;
        protected string subTitle;
        protected string textBtn;
        protected int idImgSource;

        public event EventHandler BtnClicked;

        public StaticInformationAdapter()
        {
        }

        /// <summary>
        /// Only stores the values. The RecyclerView picks them up on its next bind, so call this
        /// before attaching or follow it with a notify.
        /// </summary>
        public void SetData(string title, string subTitle, string textBtn, int idImgSource)
        {
            this.title = title;
            this.subTitle = subTitle;
            this.textBtn = textBtn;
            this.idImgSource = idImgSource;
        }

        /// <summary>
        /// Always one row, whatever data is set.
        /// </summary>
        public override int ItemCount => 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as StaticInformationViewHolder;
            // Passes OnBtnClicked as the callback, so the holder raises this adapter's event
            // without referencing the adapter.
            viewHolder.SetUi(this.title, this.subTitle, this.textBtn, this.idImgSource, this.OnBtnClicked);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            var viewHolder = new StaticInformationViewHolder(view);
            viewHolder.Initiliaze();
            return viewHolder;
        }

        public override int GetItemViewType(int position)
        {
            // The layout id serves as the view type and is inflated in OnCreateViewHolder.
            return Resource.Layout.layout_notification_no_result;
        }

        /// <summary>
        /// Virtual so a subclass can intercept the tap. EventArgs.Empty is passed because no data
        /// travels with the event.
        /// </summary>
        protected virtual void OnBtnClicked()
        {
            this.BtnClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
