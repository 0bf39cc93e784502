/*
 * Crops a bitmap to a centred square. When a size is given, it first scales the bitmap so the
 * shorter side matches that size.
 */
using CyleRa.Social.ViewModels.Utils;
using Android.Content.Res;
using Android.Database.Sqlite;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Widget;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Friends;

namespace CyleRa.Mobile.Social.Droid.Util
{
    public static class ImageUtil
    {
        /// <summary>
        /// When sizePx is set, res must be non-null and the input bitmap gets recycled. Example:
        /// 400x300 with sizePx 100 at density 2 scales to 266x200, then crops a 200x200 square
        /// starting at x 33.
        /// </summary>
        public static Bitmap CropSquareBitmap(this Bitmap srcBmp, Resources res = null, int? sizePx = null)
        {
            int width = srcBmp.Width;
            int height = srcBmp.Height;
            var isWiderThanTall = width >= height;

            // Step 1 - First get the shorter side
            // Resize the bitmap so the lower dimension matches the actual size for rendering
            Bitmap dstBmp = srcBmp;
            if (sizePx.HasValue)
            {
                // The sizePx value goes through DipToPx, so 100 at density 2 becomes 200 pixels.
                var sizeSrt = res.DipToPx(sizePx.Value);
                if (isWiderThanTall)
                {
                    var ratio = width / (float) height;
                    height = sizeSrt;
                    // The cast truncates: 200 * 1.333 gives 266, keeping the aspect ratio within a
                    // pixel.
                    width = (int) (sizeSrt * ratio);
                }
                else
                {
                    var ratio = height / (float) width;
                    width = sizeSrt;
                    height = (int) (sizeSrt * ratio);
                }

                // RecycleInput frees srcBmp unless the thumbnail is that same bitmap, so the
                // caller must not reuse the source afterwards.
                dstBmp = ThumbnailUtils.ExtractThumbnail(srcBmp, width, height, ThumnailExtractOptions.RecycleInput);
            }

            //Step 2 - Now crop the bitmap
            if (isWiderThanTall)
            {
                // Centres the square on the long side. For an unscaled 400x300 bitmap, x = 200 -
                // 150 = 50 and the side is 300.
                dstBmp = Bitmap.CreateBitmap(dstBmp, width / 2 - height / 2, 0, height, height);
            }
            else
            {
                dstBmp = Bitmap.CreateBitmap(dstBmp, 0, height / 2 - width / 2, width, width);
            }

            return dstBmp;
        }
    }
}
