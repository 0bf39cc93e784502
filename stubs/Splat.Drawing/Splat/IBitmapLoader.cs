// Stands in for Splat.Drawing's IBitmapLoader: makes IBitmaps from streams, resources or a size.
using System.IO;
using System.Threading.Tasks;

namespace Splat
{
    public interface IBitmapLoader
    {
        /// <summary>
        /// Decodes an image; yields null when the data is not an image.
        /// </summary>
        Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight);

        Task<IBitmap> LoadFromResource(string source, float? desiredWidth, float? desiredHeight);

        /// <summary>
        /// A blank (transparent) image of the given size.
        /// </summary>
        IBitmap Create(float width, float height);
    }
}
