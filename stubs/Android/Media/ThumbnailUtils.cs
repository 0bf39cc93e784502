// Stands in for Android.Media.ThumbnailUtils (Mono.Android): makes a thumbnail by centre-cropping and scaling.
using System;
using Android.Graphics;

namespace Android.Media
{
    public static class ThumbnailUtils
    {
        /// <summary>The centre of the bitmap at the width/height ratio asked, scaled to that size.</summary>
        public static Bitmap ExtractThumbnail(Bitmap source, int width, int height, ThumnailExtractOptions options)
        {
            if (source == null)
                return null;
            var scale = Math.Max(width / (float)source.Width, height / (float)source.Height);
            var cropWidth = Math.Min(source.Width, (int)Math.Round(width / scale));
            var cropHeight = Math.Min(source.Height, (int)Math.Round(height / scale));
            var cropped = Bitmap.CreateBitmap(source, (source.Width - cropWidth) / 2, (source.Height - cropHeight) / 2, cropWidth, cropHeight);
            var result = Bitmap.CreateScaledBitmap(cropped, width, height, true);
            if (options == ThumnailExtractOptions.RecycleInput)
                source.Recycle();
            return result;
        }
    }
}
