// Stands in for AndroidX.Core.Content.ContextCompat (Xamarin.AndroidX.Core): resource lookups that
// work on every Android version.
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.Core.Content
{
    [Register("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>A colour resource as 0xAARRGGBB.</summary>
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);

        public static ColorStateList GetColorStateList(Context context, int id) => context.Resources.GetColorStateList(id, null);

        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, null);
    }
}
