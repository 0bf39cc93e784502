/*
 * Shrinks images to bound both their pixel size and their encoded size. LoadScaledBitmapFromUri
 * first reads only the image header, then picks a power-of-two sample size and decodes a
 * subsampled bitmap. It then re-encodes that bitmap as JPEG at falling quality until the bytes fit
 * in 1 MB, and decodes those bytes into the returned bitmap. MaxResize separately shrinks a
 * BitmapDrawable to fit a box while keeping its aspect ratio.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using System;
using System.IO;

namespace CyleRa.Social.Droid.Utils
{
    public static class BitmapUtil
    {
        public static Drawable MaxResize(this Drawable image, Resources res, int maxWidth, int maxHeight)
        {
            if (image == null)
            {
                return null;
            }

            // Drawables that are not BitmapDrawable come back as null, not as the original image.
            Bitmap bitmap = (image as BitmapDrawable)?.Bitmap;

            if (bitmap == null)
            {
                return null;
            }

            // For example, a 2000x1000 image in a 500x500 box gives min(0.25, 0.5) = 0.25, which
            // scales it to 500x250.
            var maxAspect = Math.Min((float)maxWidth / bitmap.Width, (float)maxHeight / bitmap.Height);

            // A ratio of exactly 1 still falls through and builds a same-size copy.
            if (maxAspect > 1)
            {
                return image;
            }

            float targetWidth = bitmap.Width * maxAspect;
            float targetHeight = bitmap.Height * maxAspect;

            // The sizes are truncated by the int cast, and scaling is done without filtering.
            Bitmap resizedBitmap = Bitmap.CreateScaledBitmap(bitmap, (int)targetWidth, (int)targetHeight, false);
            return new BitmapDrawable(res, resizedBitmap);
        }

        public static Bitmap LoadScaledBitmapFromUri(ContentResolver contentResolver, Android.Net.Uri uri, int reqWidth, int reqHeight)
        {
            // The Uri is opened twice, once for the header and once for pixels, so its content
            // must be readable more than once.
            LoadBitmapDimensions(contentResolver, uri, out var originalWidth, out var originalHeight);
            var inSampleSize = CalculateInSampleSize(originalWidth, originalHeight, reqWidth, reqHeight);

            Bitmap normalBitmap = DecodeScaledBitmap(contentResolver, uri, inSampleSize);

            // Apply compression to ensure real size is under 1Mb
            if (normalBitmap == null) return null;
            var resultData = CompressToUnderOneMB(normalBitmap);

            if (resultData == null)
            {
                // That should never happen but if it does just return the original bitmap
                return normalBitmap;
            }

            // Transforms the byte[] into a bitmap
            Bitmap compressedBitmap = DecodeBitmapFromByteArray(resultData);
            // The intermediate bitmap is freed because the caller receives only the one decoded
            // from the compressed bytes.
            normalBitmap.Recycle();
            normalBitmap.Dispose();
            return compressedBitmap;
        }
        public static void LoadBitmapDimensions(ContentResolver contentResolver, Android.Net.Uri uri, out int outWidth, out int outHeight)
        {
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };

            // Only decode the header of the image
            using (Stream imageStream = contentResolver.OpenInputStream(uri))
            {
                BitmapFactory.DecodeStream(imageStream, null, options);
            }
            outWidth = options.OutWidth;
            outHeight = options.OutHeight;
        }

        /// <summary>
        /// This keeps halving while both halved sides stay at or above the request, so the result
        /// is a power of two. For example, 4000x3000 against 1024x1024 has halves of 2000x1500;
        /// 1500 &gt;= 1024 gives 2, then 750 &lt; 1024 stops, and the image decodes at 2000x1500.
        /// </summary>
        public static int CalculateInSampleSize(int originalWidth, int originalHeight, int reqWidth, int reqHeight)
        {
            int inSampleSize = 1;

            // An image already inside the requested size keeps a sample size of 1.
            if (originalHeight > reqHeight || originalWidth > reqWidth)
            {
                int halfHeight = originalHeight / 2;
                int halfWidth = originalWidth / 2;

                while ((halfHeight / inSampleSize) >= reqHeight
                        && (halfWidth / inSampleSize) >= reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        public static Bitmap DecodeScaledBitmap(ContentResolver contentResolver, Android.Net.Uri uri, int inSampleSize)
        {
            // ARGB_8888 uses 4 bytes per pixel, which is why the sample size matters for memory.
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InSampleSize = inSampleSize,
                InPreferredConfig = Bitmap.Config.Argb8888,
            };

            using (Stream imageStream = contentResolver.OpenInputStream(uri))
            {
                return BitmapFactory.DecodeStream(imageStream, null, options);
            }
        }

        public static byte[] CompressToUnderOneMB(Bitmap bitmap, long maxSizeBytes = 1048576)
        {
            var quality = 100;
            byte[] compressedData = null;

            // Quality steps 100, 95, and so on down to 5, each a full re-encode, so this makes at
            // most 20 attempts. If even quality 5 is over the limit, null is returned.
            while (quality > 0)
            {
                using (var stream = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, stream);

                    if (stream.Length > maxSizeBytes)
                    {
                        quality -= 5;
                    }
                    else
                    {
                        compressedData = stream.ToArray();
                        break;
                    }
                }
            }

            return compressedData;
        }

        public static Bitmap DecodeBitmapFromByteArray(byte[] data)
        {
            return BitmapFactory.DecodeByteArray(data, 0, data.Length);
        }
    }
}
