/*
 * Maps a theme colour and variant to a concrete colour value.
 */
using Splat;

namespace CyleRa.Mobile.AppTheme.Core;

public interface IColorTheme
{
    SplatColor GetColor(Color color, ColorVariant variant);
}
