// Stands in for Android.Graphics.Drawables.ColorDrawable (Mono.Android): a plain colour fill.
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override string ToString() => "color " + Color;
    }
}
