/*
 * Reverses the byte order of 16-, 32- and 64-bit integers. Each byte is masked out and shifted to
 * its mirrored position, and the results are ORed together. It also converts between a double and
 * its raw 64-bit pattern without any numeric conversion.
 */
namespace CyleRa.Compete.Library.ByteOrder
{
    using System;

    public static class ByteOrderUtil
    {
        public static ushort SwapBytes(this ushort value)
        {
            // The low byte moves up and the high byte moves down, e.g. 0x1234 becomes 0x3412.
            return (ushort)(((value & 0xff) << 8) | ((value & 0xff00) >> 8));
        }

        public static uint SwapBytes(this uint value)
        {
            return (value & 0x000000ff) << 24 | (value & 0x0000ff00) << 8 | (value & 0x00ff0000) >> 8 | (value & 0xff000000) >> 24;
        }

        public static ulong SwapBytes(this ulong value)
        {
            return (value & 0xff) << 56 |
                (value & 0xff00) << 40 |
                (value & 0x00ff0000) << 24 |
                (value & 0xff000000) << 8 |
                (value & 0xff00000000) >> 8 |
                (value & 0xff0000000000) >> 24 |
                (value & 0xff000000000000) >> 40 |
                (value & 0xff00000000000000) >> 56;
        }

        public static ulong SwapBytes(this long value)
        {
            // The cast keeps the two's complement bits, so a negative long swaps like its bit
            // pattern, and the result is unsigned.
            return ByteOrderUtil.SwapBytes(((ulong)value));
        }

        public static long ToLongBits(this double value)
        {
            return BitConverter.DoubleToInt64Bits(value);
        }

        public static double ToDouble(this ulong value)
        {
            // In the default unchecked context the cast keeps all 64 bits, so the double is built
            // from the same pattern.
            return ToDouble((long)value);
        }

        public static double ToDouble(this long value)
        {
            return BitConverter.Int64BitsToDouble(value);
        }
    }
}
