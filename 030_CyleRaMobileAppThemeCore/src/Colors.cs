/*
 * Global access point for theme colours. A caller registers a theme type with the Splat locator,
 * the first read of ColorTheme resolves and caches an instance, and each named property forwards a
 * colour and variant to that instance's GetColor. When no theme can be resolved, lookups return
 * SplatColor.Empty instead of throwing. Registering again after the first successful read does not
 * replace the cached theme.
 */
using Splat;
using CyleRa.Mobile.AppTheme.Core;

namespace CyleRa.Mobile.AppTheme.Core
{
    public static class Colors 
    {
        public class NoRegisteredColorThemeException : Exception 
        {
            public NoRegisteredColorThemeException() : base()
            {
            }
        }

        /// <summary>
        /// Once resolved, the theme is cached here; the field stays null, and the locator is
        /// queried on each read, until a theme is registered.
        /// </summary>
        private static IColorTheme? colorTheme;
        
        static Colors()
        {
        }

        /// <summary>
        /// Registers a factory, so each locator resolution creates a new instance through the
        /// type's parameterless constructor; a type lacking one fails only when resolved, not here.
        /// </summary>
        public static void RegisterColorTheme(Type colorThemeType)
        {
            if (colorThemeType == null)
            {
                throw new ArgumentNullException("colorThemeType");
            }

            // Rejects types that do not implement the interface up front, so the cast in the
            // factory below cannot fail once an instance is created.
            if (!typeof(IColorTheme).IsAssignableFrom(colorThemeType))
            {
                throw new ArgumentException($"`{colorThemeType.Name}` does not implement `{nameof(IColorTheme)}`");
            }

            Locator.CurrentMutable.Register(() => (IColorTheme)Activator.CreateInstance(colorThemeType)!, typeof(IColorTheme), null);
        }

        /// <summary>
        /// Only a non-null result is stored, so every later read reuses that same instance.
        /// </summary>
        public static IColorTheme? ColorTheme => colorTheme ?? (colorTheme = Locator.Current.GetService<IColorTheme>());


        /// <summary>
        /// SplatColor.Empty is the fallback when no theme is available, so callers can test for it
        /// instead of catching an exception.
        /// </summary>
        public static SplatColor FromColor(Color color, ColorVariant variant = ColorVariant.Primary)
            => ColorTheme?.GetColor(color, variant) ?? SplatColor.Empty;

        public static SplatColor BrandPrimary => FromColor(Color.Brand, ColorVariant.Primary);
        public static SplatColor BrandSecondary => FromColor(Color.Brand, ColorVariant.Secondary);
        public static SplatColor BrandTertiary => FromColor(Color.Brand, ColorVariant.Tertiary);

        public static SplatColor TextDark => FromColor(Color.TextDark, ColorVariant.Primary);
        public static SplatColor TextDarkSecondary => FromColor(Color.TextDark, ColorVariant.Secondary);
        public static SplatColor TextDarkTertiary => FromColor(Color.TextDark, ColorVariant.Tertiary);

        public static SplatColor TextLight => FromColor(Color.TextLight, ColorVariant.Primary);
        public static SplatColor TextLightSecondary => FromColor(Color.TextLight, ColorVariant.Secondary);
        public static SplatColor TextLightTertiary => FromColor(Color.TextLight, ColorVariant.Tertiary);

        /// <summary>
        /// Accent colours expose only Primary, matching the absence of the variant attribute on
        /// these Color members; the other groups expose all three variants.
        /// </summary>
        public static SplatColor Accent => FromColor(Color.Accent, ColorVariant.Primary);
        public static SplatColor AccentDark => FromColor(Color.AccentDark, ColorVariant.Primary);
        public static SplatColor AccentLight => FromColor(Color.AccentLight, ColorVariant.Primary);

        public static SplatColor ControlNormal => FromColor(Color.ControlNormal, ColorVariant.Primary);
        public static SplatColor ControlNormalSecondary => FromColor(Color.ControlNormal, ColorVariant.Secondary);
        public static SplatColor ControlNormalTertiary => FromColor(Color.ControlNormal, ColorVariant.Tertiary);

        public static SplatColor ControlActive => FromColor(Color.ControlActive, ColorVariant.Primary);
        public static SplatColor ControlActiveSecondary => FromColor(Color.ControlActive, ColorVariant.Secondary);
        public static SplatColor ControlActiveTertiary => FromColor(Color.ControlActive, ColorVariant.Tertiary);

        public static SplatColor ControlDisabled => FromColor(Color.ControlDisabled, ColorVariant.Primary);
        public static SplatColor ControlDisabledSecondary => FromColor(Color.ControlDisabled, ColorVariant.Secondary);
        public static SplatColor ControlDisabledTertiary => FromColor(Color.ControlDisabled, ColorVariant.Tertiary);

        public static SplatColor ControlTextNormal => FromColor(Color.ControlTextNormal, ColorVariant.Primary);
        public static SplatColor ControlTextNormalSecondary => FromColor(Color.ControlTextNormal, ColorVariant.Secondary);
        public static SplatColor ControlTextNormalTertiary => FromColor(Color.ControlTextNormal, ColorVariant.Tertiary);

        public static SplatColor ControlTextDisabled => FromColor(Color.ControlTextDisabled, ColorVariant.Primary);
        public static SplatColor ControlTextDisabledSecondary => FromColor(Color.ControlTextDisabled, ColorVariant.Secondary);
        public static SplatColor ControlTextDisabledTertiary => FromColor(Color.ControlTextDisabled, ColorVariant.Tertiary);

    }
}
