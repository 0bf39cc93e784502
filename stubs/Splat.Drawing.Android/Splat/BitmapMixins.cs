// Stands in for Splat.Drawing's Android BitmapMixins: an IBitmap as an Android drawable, and an
// Android bitmap as an IBitmap.
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Splat
{
    public static class BitmapMixins
    {
        /// <summary>
        /// The image as a bitmap drawable: an Android bitmap as it is, any other image decoded from the
        /// bytes it saves; null for an image that does not decode.
        /// </summary>
        public static Drawable ToNative(this IBitmap value)
        {
            if (value is AndroidBitmap android)
            {
                return new BitmapDrawable(Android.App.Application.Context?.Resources, android.Inner);
            }
            using var buffer = new MemoryStream();
            value.Save(CompressedBitmapFormat.Png, 1f, buffer).GetAwaiter().GetResult();
            var bytes = buffer.ToArray();
            var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            return bitmap == null ? null : new BitmapDrawable(Android.App.Application.Context?.Resources, bitmap);
        }

        public static IBitmap FromNative(this Bitmap value) => new AndroidBitmap(value);
    }
}
