/*
 * Shows a list of ImageSelectorItem rows in a RecyclerView. Every position reports the same layout
 * resource id as its view type, and OnCreateViewHolder inflates that id directly. Binding hands
 * each row's item to ImageSelectorViewHolder.SetUi.
 */
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using sollanex.social.android;
using System.Collections.Generic;

namespace CyleRa.Social.Droid.ProfileScreen.Util.ImageSelector
{
    public class ImageSelectorAdapter : RecyclerView.Adapter
    {
        private IList<ImageSelectorItem> items;
        /// <summary>
        /// A null list shows as zero rows instead of throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        public ImageSelectorAdapter(IList<ImageSelectorItem> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Only the reference is swapped; the caller must notify the adapter before the
        /// RecyclerView redraws the new items.
        /// </summary>
        public virtual void SetItems(IList<ImageSelectorItem> items)
        {
            this.items = items;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Every holder comes from OnCreateViewHolder, so this cast always finds an
            // ImageSelectorViewHolder.
            var typedHolder = holder as ImageSelectorViewHolder;

            typedHolder.SetUi(items[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The view type is itself a layout id, so adding row types means returning other
            // layout ids from GetItemViewType.
            var view = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            return new ImageSelectorViewHolder(view);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.layout_image_selector_item;
        }
    }
}
