// Stands in for a platform IBitmap of Splat.Drawing: an image kept as its encoded PNG or JPEG bytes.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;

namespace Splat
{
    public class EncodedBitmap : IBitmap
    {
        private readonly byte[] data;
        private bool disposed;

        public EncodedBitmap(byte[] encoded, float width, float height)
        {
            data = encoded;
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }

        /// <summary>
        /// Reads a PNG or JPEG header; null when <paramref name="bytes"/> is neither.
        /// </summary>
        public static EncodedBitmap FromEncoded(byte[] bytes)
        {
            if (bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == (byte)'P' && bytes[2] == (byte)'N' && bytes[3] == (byte)'G')
            {
                return new EncodedBitmap(bytes, BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)));
            }
            if (bytes.Length >= 4 && bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                // Walks the segments to the first start-of-frame marker (C0..CF except C4, C8, CC), which holds the size.
                var i = 2;
                while (i + 9 < bytes.Length && bytes[i] == 0xFF)
                {
                    var marker = bytes[i + 1];
                    var length = BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 2));
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        return new EncodedBitmap(bytes, BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 7)), BinaryPrimitives.ReadUInt16BigEndian(bytes.AsSpan(i + 5)));
                    }
                    i += 2 + length;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the bytes the image was loaded from (no re-encoding); a created image is written as a transparent PNG.
        /// </summary>
        public async Task Save(CompressedBitmapFormat format, float quality, Stream target)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(nameof(EncodedBitmap));
            }
            // Format and quality are ignored here, so a JPEG request can still write PNG bytes,
            // whereas Splat's platform bitmaps encode to the requested format and quality.
            var bytes = data ?? BlankPng((int)Width, (int)Height);
            await target.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
        }

        public void Dispose()
        {
            disposed = true;
        }

        private static byte[] BlankPng(int width, int height)
        {
            using var output = new MemoryStream();
            output.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 6;
            WriteChunk(output, "IHDR", header);
            using (var pixels = new MemoryStream())
            {
                using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                {
                    var row = new byte[1 + width * 4];
                    for (var y = 0; y < height; y++)
                    {
                        zlib.Write(row);
                    }
                }
                WriteChunk(output, "IDAT", pixels.ToArray());
            }
            WriteChunk(output, "IEND", Array.Empty<byte>());
            return output.ToArray();
        }

        private static void WriteChunk(Stream output, string type, byte[] body)
        {
            var chunk = new byte[8 + body.Length + 4];
            BinaryPrimitives.WriteInt32BigEndian(chunk, body.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
            body.CopyTo(chunk, 8);
            var crc = 0xFFFFFFFFu;
            for (var i = 4; i < 8 + body.Length; i++)
            {
                crc ^= chunk[i];
                for (var k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(8 + body.Length), crc ^ 0xFFFFFFFFu);
            output.Write(chunk);
        }
    }
}
