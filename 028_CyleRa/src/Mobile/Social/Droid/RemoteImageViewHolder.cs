/*
 * Abstract clickable row holder that owns an ImageViewLoader built over itself. Subclasses supply
 * the default, reset and loaded image members of IRemoteImageLoaderClient<Drawable>. ToNative
 * converts a Splat bitmap into an Android Drawable.
 */
using Android.Graphics.Drawables;
using Android.Views;
using CyleRa.Mobile.Social.Droid.SearchFriend;
using CyleRa.Social.ViewModels.Utils;
using Splat;

namespace CyleRa.Mobile.Social.Droid
{
    public abstract class RemoteImageViewHolder : BaseClickableViewHolder, IRemoteImageLoaderClient<Drawable>
    {
        #region Constructors

        public RemoteImageViewHolder(int selectableId, View itemView) : base(selectableId, itemView)
        {
            // Hands the loader this holder as its client.
            this.ImageViewLoader = new ImageViewLoader<Drawable>(this);
        }

        #endregion

        #region Implementation

        public ImageViewLoader<Drawable> ImageViewLoader { get; set; }

        public abstract void OnLoadDefaultImage();

        public abstract void OnResetImage();

        public abstract void OnImageLoaded(string filename, Drawable im);

        /// <summary>
        /// Delegates to the loader created in the constructor and returns its result.
        /// </summary>
        protected virtual bool LoadImage(string fileName) => this.ImageViewLoader.LoadImage(fileName);

        public Drawable ToNative(IBitmap im) => im.ToNative();

        #endregion
    }
}
