/*
 * Maps a theme image and variant to a bitmap, or null.
 */
using Splat;

namespace CyleRa.Mobile.AppTheme.Core;

public interface IImageProvider
{
    IBitmap? GetImage(Image image, ImageVariant variant);
}
