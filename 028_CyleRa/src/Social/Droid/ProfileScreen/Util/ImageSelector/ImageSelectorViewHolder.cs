/*
 * ImageSelectorItem pairs a label, a drawable resource and a click callback. The view holder
 * treats its root view as a TextView, showing the label with the image drawn above it. Taps are
 * forwarded to the bound item's callback together with the holder's current adapter position.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Social.Droid.ProfileScreen.Util.ImageSelector
{
    public class ImageSelectorItem
    {
        public string Label { get; protected set; }
        
        public int ImageResource { get; protected set; }

        /// <summary>
        /// Receives the tapped row's position rather than the item.
        /// </summary>
        public System.Action<int> OnClick { get; protected set; }

        public ImageSelectorItem(string label, int imageResource, System.Action<int> onClick)
        {
            Label = label;
            ImageResource = imageResource;
            OnClick = onClick;
        }
    }
    public class ImageSelectorViewHolder : RecyclerView.ViewHolder
    {
        protected ImageSelectorItem item;
        /// <summary>
        /// The layout root must be a TextView; otherwise this is null and SetUi throws.
        /// </summary>
        protected TextView Label => ItemView as TextView;

        public ImageSelectorViewHolder(View itemView) : base(itemView)
        {
            // Subscribed once per holder. Recycled holders keep this handler and only swap item in
            // SetUi, so taps always reach the most recently bound item.
            itemView.Click += OnClick;
        }

        protected virtual void OnClick(object sender, System.EventArgs e)
        {
            // RecyclerView reports NoPosition (-1) here when the holder is no longer bound to a
            // position.
            item?.OnClick?.Invoke(BindingAdapterPosition);
        }

        public virtual void SetUi(ImageSelectorItem item)
        {
            this.item = item;
            Label.Text = item.Label;

            var drawable = ItemView.Context.GetDrawable(item.ImageResource);

            // The drawable sits in the top slot, so the image appears above the label text at its
            // own intrinsic size.
            Label.SetCompoundDrawablesWithIntrinsicBounds(null, drawable, null, null);
        }
    }

}
