// Stands in for Android.Graphics.Color (Mono.Android): an ARGB colour value.
namespace Android.Graphics
{
    public readonly struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Black => new Color(unchecked((int)0xff000000));

        public static Color White => new Color(unchecked((int)0xffffffff));

        public static Color Red => new Color(unchecked((int)0xffff0000));

        public static Color Transparent => new Color(0);

        public byte A => (byte)(argb >> 24);

        public int ToArgb() => argb;

        public static implicit operator int(Color color) => color.argb;

        /// <summary>
        /// Prints #aarrggbb, while Mono.Android's Color prints its A, R, G and B parts.
        /// </summary>
        public override string ToString() => $"#{argb:x8}";
    }
}
