using System;
using System.Drawing;
using System.Globalization;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Builds platform-neutral colours from the hex and HSLA values the view models name.
    /// </summary>
    public static class ColorUtil
    {
        /// <summary>
        /// Reads "#RGB", "#RRGGBB" or "#AARRGGBB" (the leading '#' is optional); throws
        /// FormatException on anything else.
        /// </summary>
        public static Color GetColorFromHex(string hex)
        {
            var value = hex?.Trim().TrimStart('#') ?? string.Empty;
            if (value.Length == 3)
            {
                value = string.Concat(value[0], value[0], value[1], value[1], value[2], value[2]);
            }

            if ((value.Length != 6 && value.Length != 8) || !uint.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
            {
                throw new FormatException($"`{hex}` is not a hex colour");
            }

            return Color.FromArgb(value.Length == 6 ? (int)(argb | 0xFF000000) : (int)argb);
        }

        /// <summary>
        /// Hue in degrees (0-360), saturation and luminosity from 0 to 1, alpha from 0 to 255.
        /// </summary>
        public static Color GetColorFromHSLA(double Hue, double Saturation, double Luminous, double Alpha)
        {
            var h = ((Hue % 360) + 360) % 360 / 360d;
            var s = Math.Clamp(Saturation, 0d, 1d);
            var l = Math.Clamp(Luminous, 0d, 1d);

            double r = l, g = l, b = l;
            if (s > 0)
            {
                var q = l < 0.5 ? l * (1 + s) : l + s - (l * s);
                var p = (2 * l) - q;
                r = HueToChannel(p, q, h + (1d / 3));
                g = HueToChannel(p, q, h);
                b = HueToChannel(p, q, h - (1d / 3));
            }

            return Color.FromArgb(ToByte(Alpha / 255d), ToByte(r), ToByte(g), ToByte(b));
        }

        private static double HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1d / 6) return p + ((q - p) * 6 * t);
            if (t < 1d / 2) return q;
            if (t < 2d / 3) return p + ((q - p) * ((2d / 3) - t) * 6);
            return p;
        }

        private static int ToByte(double unit) => (int)Math.Round(Math.Clamp(unit, 0d, 1d) * 255);
    }
}
