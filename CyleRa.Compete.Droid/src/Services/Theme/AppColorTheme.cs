using Android.App;
using CyleRa.Mobile.AppTheme.Core;
using Splat;
using Color = CyleRa.Mobile.AppTheme.Core.Color;

namespace CyleRa.Compete.Droid.Services.Theme
{
    /// <summary>
    /// The app's colours for 030's theme, from the head's colour resources: the brand colour, the
    /// light accent and the disabled control (those the library screens use); others are none.
    /// </summary>
    public class AppColorTheme : IColorTheme
    {
        public SplatColor GetColor(Color color, ColorVariant variant)
        {
            var id = variant != ColorVariant.Primary ? 0 : color switch
            {
                Color.Brand => Resource.Color.theme_brand_primary,
                Color.AccentLight => Resource.Color.theme_accent_light,
                Color.ControlDisabled => Resource.Color.theme_control_disabled,
                _ => 0,
            };
            return id == 0 ? SplatColor.Empty : SplatColor.FromArgb(unchecked((uint)Application.Context.Resources.GetColor(id, null)));
        }
    }
}
