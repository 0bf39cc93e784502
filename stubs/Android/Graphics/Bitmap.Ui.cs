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

        /// <summary>The PNG or JPEG bytes the bitmap (or the one it was made from) was decoded from.</summary>
        internal byte[] Encoded { get; }

        /// <summary>The image at another size; it keeps the source's encoded bytes (the stand-in has no pixels to resample).</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src.Encoded);

        /// <summary>A part of the image; it keeps the source's encoded bytes (the stand-in has no pixels to cut).</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > source.Width || y + height > source.Height)
                throw new ArgumentException("x + width must be <= bitmap.width() and y + height must be <= bitmap.height()");
            return new Bitmap(width, height, source.Encoded);
        }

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

        /// <summary>Stands in for Bitmap.Config (a Java enum): how pixels are stored.</summary>
        public sealed class Config : Java.Lang.Object
        {
            Config()
            {
            }

            public static Config Argb8888 { get; } = new Config();
        }

        /// <summary>Stands in for Bitmap.CompressFormat.</summary>
        public enum CompressFormat
        {
            Jpeg = 0,
            Png = 1,
        }
    }
}
