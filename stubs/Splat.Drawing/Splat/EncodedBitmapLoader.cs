// Stands in for Splat.Drawing's platform bitmap loader: reads PNG and JPEG data without a platform decoder.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Splat
{
    public class EncodedBitmapLoader : IBitmapLoader
    {
        public static readonly EncodedBitmapLoader Instance = new EncodedBitmapLoader();

        /// <summary>
        /// Keeps the encoded bytes and reads the size from the header; the desired size is not applied (no resampling).
        /// </summary>
        public async Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight)
        {
            if (sourceStream == null)
            {
                throw new ArgumentNullException(nameof(sourceStream));
            }
            if (sourceStream.CanSeek)
            {
                sourceStream.Position = 0;
            }
            using var buffer = new MemoryStream();
            await sourceStream.CopyToAsync(buffer).ConfigureAwait(false);
            return EncodedBitmap.FromEncoded(buffer.ToArray());
        }

        /// <summary>
        /// Loads a file at <paramref name="source"/>, else the first embedded resource of a loaded assembly whose name ends with it.
        /// </summary>
        public async Task<IBitmap> LoadFromResource(string source, float? desiredWidth, float? desiredHeight)
        {
            if (File.Exists(source))
            {
                using var file = File.OpenRead(source);
                return await Load(file, desiredWidth, desiredHeight).ConfigureAwait(false);
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(source, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                {
                    using var stream = assembly.GetManifestResourceStream(name);
                    return await Load(stream, desiredWidth, desiredHeight).ConfigureAwait(false);
                }
            }
            throw new FileNotFoundException($"No image resource named `{source}`", source);
        }

        public IBitmap Create(float width, float height) => new EncodedBitmap(null, width, height);
    }
}
