// Stands in for Android.Content.Res.ColorStateList (Mono.Android): colours by view state; the
// stand-in keeps the default colour.
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Color color)
        {
            DefaultColor = color;
        }

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Color color) => new ColorStateList(color);
    }
}
