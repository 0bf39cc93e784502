/*
 * Packs 32-bit colours with alpha in the top byte, then red, green and blue. Extension methods
 * change the alpha or shift the brightness of a packed value.
 */
using Splat;

namespace CyleRa.Mobile.AppTheme.Core
{
    public static class ArgbUtil
    {
        public static uint GetArgb(byte alpha, byte red, byte green, byte blue)
        {
            return ((uint)alpha << 24) | ((uint)red << 16) | ((uint)green << 8) | blue;
        }

        /// <summary>
        /// Each channel is a fraction scaled by 255 and truncated, so 0.5 gives 127, not 128.
        /// </summary>
        public static uint GetArgb(double red, double green, double blue, double alpha = 1)
        {
            Func<double, byte> getByte = (double value) => (byte)(value * 255);
            return GetArgb(getByte(alpha), getByte(red), getByte(green), getByte(blue));
        }

        public static uint GetArgbFromWhite(double white, double alpha = 1) => GetArgb(white, white, white, alpha);

        /// <summary>
        /// Math.Abs discards the sign of amount, so the direction comes only from choosing Darken
        /// or Lighten.
        /// </summary>
        public static uint Darken(this uint argb, double amount) => argb.OffsetBrightness(-Math.Abs(amount));

        public static uint Lighten(this uint argb, double amount) => argb.OffsetBrightness(Math.Abs(amount));

        public static uint SetAlpha(this uint argb, double alpha) => argb.SetAlpha((byte)(alpha * 255));

        public static uint SetAlpha(this uint argb, byte alpha)
        {
            // Clears the old alpha byte so the OR below cannot mix old and new alpha bits.
            argb = argb & 0x00FFFFFF;
            argb = argb | ((uint)alpha << 24);
            return argb;
        }

        private static byte GetA(this uint argb) => (byte)(argb >> 24);
        private static byte GetR(this uint argb) => (byte)(argb >> 16);
        private static byte GetG(this uint argb) => (byte)(argb >> 8);
        private static byte GetB(this uint argb) => (byte)(argb);

        private static uint OffsetBrightness(this uint argb, double amount)
        {
            amount = Clamp(amount, -1.0, 1.0);

            byte a = argb.GetA();
            byte r = argb.GetR();
            byte g = argb.GetG();
            byte b = argb.GetB();

            // The same offset goes to red, green and blue, and alpha is untouched. For example,
            // 0xFF808080 lightened by 0.25 gives n = 63 and 0xFFBFBFBF, while darkening it by 0.6
            // gives n = -153 and clamps each channel to 0.
            short n = (short)(255*amount);

            r = Clamp(r + n);
            g = Clamp(g + n);
            b = Clamp(b + n);

            return GetArgb(a, r, g, b);
        }

        private static byte Clamp(int value) => (byte)(value > 255 ? 255 : value < 0 ? 0 : value);

        private static double Clamp(double value, double min, double max) => value > max ? max : value < min ? min : value;
    }

}
