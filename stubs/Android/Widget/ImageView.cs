// Stands in for Android.Widget.ImageView (Mono.Android): shows a drawable; keeps it and its scale type.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public partial class ImageView : View
    {
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public Drawable Drawable { get; private set; }

        public bool AdjustViewBounds { get; private set; }

        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public virtual void SetImageResource(int resId) => SetImageDrawable(resId == 0 ? null : Resources.GetDrawable(resId, null));

        public virtual void SetImageBitmap(Bitmap bm) => SetImageDrawable(bm == null ? null : new BitmapDrawable(Resources, bm));

        public void SetAdjustViewBounds(bool adjustViewBounds) => AdjustViewBounds = adjustViewBounds;

        /// <summary>How the image fits the view (the stand-in draws no pixels, so it changes nothing).</summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        /// <summary>
        /// Only android:src is read from the layout here; Android's ImageView also applies
        /// attributes such as scaleType and adjustViewBounds.
        /// </summary>
        internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var src = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "src");
            if (src != null)
                SetImageResource(Content.Res.ResourceTable.Reference(src));
        }

        public override string ToString() => base.ToString() + (Drawable != null ? " <" + Drawable + ">" : "");

        /// <summary>Stands in for ImageView.ScaleType (a Java enum): how an image fits its view.</summary>
        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType()
            {
            }

            /// <summary>
            /// CenterCrop is the only value in this stub, while Android's ScaleType also has
            /// FitCenter, CenterInside and FitXy.
            /// </summary>
            public static ScaleType CenterCrop { get; } = new ScaleType();
        }
    }
}
