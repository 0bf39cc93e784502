// Stands in for Android.Graphics.Drawables.BitmapDrawable (Mono.Android): a drawable showing a bitmap.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// Ignores res, which Android uses for target density.
        /// </summary>
        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }

        public override string ToString() => Bitmap == null ? "bitmap (none)" : $"bitmap {Bitmap.Width}x{Bitmap.Height}";
    }
}
