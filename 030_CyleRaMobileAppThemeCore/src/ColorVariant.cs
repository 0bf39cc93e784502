/*
 * Shade levels a theme may supply for variant-capable colours.
 */
namespace CyleRa.Mobile.AppTheme.Core;

public enum ColorVariant
{
    Primary,
    Secondary,
    Tertiary
}
