using Android.Graphics;
using Color = Android.Graphics.Color;
using CyleRa.Mobile.AppTheme.Core;
using Splat;

namespace CyleRa.Mobile.AppTheme.Droid
{
    /// <summary>
    /// The theme's colours (030's Colors) as Android colours; a colour the theme lacks is transparent.
    /// </summary>
    public static class DroidColors
    {
        public static Color BrandPrimary => ToNative(Colors.BrandPrimary);

        public static Color AccentLight => ToNative(Colors.AccentLight);

        public static Color ControlDisabled => ToNative(Colors.ControlDisabled);

        static Color ToNative(SplatColor color) => new Color(color.IsEmpty ? 0 : unchecked((int)color.ToArgb()));
    }
}
