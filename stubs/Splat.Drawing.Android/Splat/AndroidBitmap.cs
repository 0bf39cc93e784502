// Stands in for Splat.Drawing's Android IBitmap: an Android bitmap seen as a Splat image.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;

namespace Splat
{
    internal sealed class AndroidBitmap : IBitmap
    {
        public AndroidBitmap(Bitmap inner)
        {
            Inner = inner;
        }

        public Bitmap Inner { get; private set; }

        public float Width => Inner.Width;

        public float Height => Inner.Height;

        public Task Save(CompressedBitmapFormat format, float quality, Stream target)
        {
            if (Inner == null)
            {
                throw new ObjectDisposedException(nameof(AndroidBitmap));
            }
            var androidFormat = format == CompressedBitmapFormat.Jpeg ? Bitmap.CompressFormat.Jpeg : Bitmap.CompressFormat.Png;
            if (!Inner.Compress(androidFormat, (int)(quality * 100), target))
            {
                throw new IOException("The bitmap has no encoded form to save.");
            }
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            Inner?.Recycle();
            Inner = null;
        }
    }
}
