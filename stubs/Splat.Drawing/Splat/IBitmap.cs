// Stands in for Splat.Drawing's IBitmap: a platform-neutral image.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Splat
{
    public interface IBitmap : IDisposable
    {
        float Width { get; }

        float Height { get; }

        /// <summary>
        /// Writes the image, encoded, to <paramref name="target"/>; <paramref name="quality"/> runs 0..1.
        /// </summary>
        Task Save(CompressedBitmapFormat format, float quality, Stream target);
    }
}
