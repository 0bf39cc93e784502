using System.IO;
using System.Threading.Tasks;
using CyleRa.Mobile.AppTheme.Core;
using Splat;

namespace CyleRa.Compete.Droid.Services.Theme
{
    /// <summary>
    /// The app's bitmap loader for 030's images: decodes through the platform's (Splat's) loader.
    /// </summary>
    public class AppBitmapLoader : CustomBitmapLoader
    {
        public override Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight)
            => BitmapLoader.Current.Load(sourceStream, desiredWidth, desiredHeight);
    }
}
