// Stands in for Android.Graphics.Bitmap (Mono.Android), the UI half: an image of a size; a decoded
// one keeps the encoded bytes it came from (the stand-in draws no pixels).
using System;
using System.IO;

namespace Android.Graphics
{
    public sealed partial class Bitmap
    {
        internal Bitmap(int width, int height, byte[] encoded)
        {
            Width = width;
            Height = height;
            Encoded = encoded;
        }

        public int Width { get; }

        public int Height { get; }

        public bool IsRecycled { get; private set; }

        /// <summary>The PNG or JPEG bytes the bitmap was decoded from; null for a made one.</summary>
        internal byte[] Encoded { get; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, null);

        /// <summary>Writes the image; a decoded one writes the bytes it came from.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (IsRecycled)
                throw new InvalidOperationException("Can't compress a recycled bitmap");
            if (Encoded == null)
                return false;
            stream.Write(Encoded, 0, Encoded.Length);
            return true;
        }

        public void Recycle() => IsRecycled = true;

        /// <summary>Stands in for Bitmap.CompressFormat.</summary>
        public enum CompressFormat
        {
            Jpeg = 0,
            Png = 1,
        }
    }
}
