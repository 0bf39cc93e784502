// Stands in for Splat.Drawing's SplatColor: a platform-neutral ARGB colour, or Empty for "no colour".
namespace Splat
{
    public readonly record struct SplatColor
    {
        private readonly uint argb;
        private readonly bool hasValue;

        private SplatColor(uint argb)
        {
            this.argb = argb;
            hasValue = true;
        }

        /// <summary>
        /// No colour; differs from transparent black.
        /// </summary>
        public static SplatColor Empty => default;

        public bool IsEmpty => !hasValue;

        /// <summary>
        /// A colour packed as 0xAARRGGBB.
        /// </summary>
        public static SplatColor FromArgb(uint argb) => new SplatColor(argb);

        public uint ToArgb() => argb;
    }
}
