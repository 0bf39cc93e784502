// Stands in for Android.Graphics.Drawables.Drawable (Mono.Android): something a view can draw;
// the stand-in keeps its bounds and tint.
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; set; } = new Rect();

        /// <summary>The tint colour set by <see cref="SetTint"/>, null for none.</summary>
        public int? TintColor { get; private set; }

        public PorterDuff.Mode TintMode { get; private set; }

        public virtual void SetTint(int tintColor) => TintColor = tintColor;

        public virtual void SetTintMode(PorterDuff.Mode tintMode) => TintMode = tintMode;
    }
}
