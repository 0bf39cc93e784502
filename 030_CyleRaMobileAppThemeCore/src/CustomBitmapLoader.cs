/*
 * Base for custom bitmap loaders. Subclasses implement loading from a stream, while creating blank
 * bitmaps and loading named resources go to Splat's current platform loader, which is looked up
 * afresh on every call.
 */
using Splat;
using System.IO;
using System.Threading.Tasks;

namespace CyleRa.Mobile.AppTheme.Core;

public abstract class CustomBitmapLoader : ICustomBitmapLoader, IBitmapLoader 
{
    public abstract Task<IBitmap?> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight);

    private IBitmapLoader? BitmapLoader => GetImageLoader();

    protected virtual IBitmapLoader? GetImageLoader()
    {
        try {
            return Splat.BitmapLoader.Current;
        } catch {
            return null;
        }
    }

    public virtual IBitmap? Create(float width, float height) => BitmapLoader?.Create(width, height);

    public Task<IBitmap?> LoadFromResource(string source, float? desiredWidth, float? desiredHeight) => BitmapLoader!.LoadFromResource(source, desiredWidth, desiredHeight);
}
