using CyleRa.Mobile.AppTheme.Core;
using Splat;

namespace CyleRa.Compete.Droid.Services.Theme
{
    /// <summary>
    /// The app's brand images for 030's theme: the head's embedded logo, a blank placeholder, for
    /// every logo and variant.
    /// </summary>
    public class AppImageProvider : IImageProvider
    {
        public const string LogoResourceName = "theme_brand_logo.png";

        public IBitmap GetImage(Image image, ImageVariant variant)
        {
            using var stream = new ResourceLoader(typeof(AppImageProvider)).GetResourceStream(LogoResourceName);
            return Images.BitmapLoader.Load(stream, null, null).GetAwaiter().GetResult();
        }
    }
}
