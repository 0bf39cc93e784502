/*
 * Single row showing an image, title, subtitle and button text. It forwards taps to a callback
 * that SetUi sets.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters
{
    public class StaticInformationViewHolder : RecyclerView.ViewHolder
    {
        private ImageView image => ItemView.FindViewById<ImageView>(Resource.Id.imageView);
        private TextView title => ItemView.FindViewById<TextView>(Resource.Id.title);
        private TextView subTitle => ItemView.FindViewById<TextView>(Resource.Id.subtitle);
        private View selectable => ItemView.FindViewById<View>(Resource.Id.selectable);
        public Button ActionBtn => ItemView.FindViewById<Button>(Resource.Id.actionBtn);
        /// <summary>
        /// Only subclasses can read it. The click handler reads it at tap time, so SetUi can
        /// replace it without subscribing again.
        /// </summary>
        public Action OnBtnClicked { protected get; set; }

        public StaticInformationViewHolder(View itemView) : base(itemView)
        {
        }

        public virtual void Initiliaze()
        {
            // Taps are caught on the selectable view; ActionBtn only receives its text here. Call
            // once, since each call adds a handler.
            this.selectable.Click += (sender, e) =>
            {
                OnBtnClicked?.Invoke();
            };
        }

        public virtual void SetUi(string title, string subTitle, string textBtn, int idImgSource, Action btnClicked)
        {
            this.image.SetImageResource(idImgSource);
            this.title.Text = title;
            this.subTitle.Text = subTitle;
            this.ActionBtn.Text = textBtn;
            // Stored last, so a tap on a rebound row calls the newest callback.
            this.OnBtnClicked = btnClicked;
        }
    }
}
