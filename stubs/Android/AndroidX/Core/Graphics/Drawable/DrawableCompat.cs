// Stands in for AndroidX.Core.Graphics.Drawable.DrawableCompat (Xamarin.AndroidX.Core): tinting
// on every Android version. On the stand-in's device (API 34) a drawable needs no wrapper.
using Android.Graphics;
using Android.Runtime;

namespace AndroidX.Core.Graphics.Drawable
{
    [Register("androidx/core/graphics/drawable/DrawableCompat", DoNotGenerateAcw = true)]
    public class DrawableCompat : Java.Lang.Object
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;

        public static Java.Lang.Object Unwrap(Android.Graphics.Drawables.Drawable drawable) => drawable;

        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint(tint);

        public static void SetTintMode(Android.Graphics.Drawables.Drawable drawable, PorterDuff.Mode mode) => drawable.SetTintMode(mode);
    }
}
