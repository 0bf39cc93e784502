// Stands in for Android.Graphics.BitmapFactory (Mono.Android): decodes PNG and JPEG data (the
// stand-in reads the size from the header and keeps the bytes).
using System;
using System.Buffers.Binary;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
    public class BitmapFactory : Java.Lang.Object
    {
        /// <summary>Decodes a stream; with InJustDecodeBounds only the size is read into the options
        /// (null returned); InSampleSize divides the size.</summary>
        public static Bitmap DecodeStream(System.IO.Stream stream, Rect outPadding, Options opts)
        {
            var buffer = new System.IO.MemoryStream();
            stream.CopyTo(buffer);
            var bitmap = DecodeByteArray(buffer.GetBuffer(), 0, (int)buffer.Length);
            var sample = System.Math.Max(1, opts?.InSampleSize ?? 1);
            if (bitmap != null && sample > 1)
                bitmap = Bitmap.CreateScaledBitmap(bitmap, bitmap.Width / sample, bitmap.Height / sample, true);
            if (opts != null)
            {
                opts.OutWidth = bitmap?.Width ?? -1;
                opts.OutHeight = bitmap?.Height ?? -1;
                if (opts.InJustDecodeBounds)
                    return null;
            }
            return bitmap;
        }

        /// <summary>Stands in for BitmapFactory.Options: how to decode, and the size decoded.</summary>
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; }

            public Bitmap.Config InPreferredConfig { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }

        /// <summary>The bitmap of encoded PNG or JPEG data; null when the data is neither.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            if (length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
                return new Bitmap(BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)), bytes);
            if (length >= 4 && bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                // The size is in the first start-of-frame segment (C0..CF except C4, C8, CC).
                var i = 2;
                while (i + 9 < length && bytes[i] == 0xFF)
                {
                    var marker = bytes[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Bitmap(BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 7)), BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 5)), bytes);
                    i += 2 + BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 2));
                }
            }
            return null;
        }
    }
}
