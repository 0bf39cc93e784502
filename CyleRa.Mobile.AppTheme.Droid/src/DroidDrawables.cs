using Android.Graphics.Drawables;
using CyleRa.Mobile.AppTheme.Core;
using Splat;

namespace CyleRa.Mobile.AppTheme.Droid
{
    /// <summary>
    /// The theme's images (030's Images) as Android drawables; null for an image the theme lacks.
    /// </summary>
    public static class DroidDrawables
    {
        public static Drawable BrandLogoCompactLight => Images.BrandLogoCompactLight?.ToNative();
    }
}
