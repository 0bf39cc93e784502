// Stands in for Android.Widget.ImageButton (Mono.Android): a tappable image.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            // Android's ImageButton also makes itself focusable, but this stub sets only
            // Clickable, so Focusable stays false.
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }
}
