// Stands in for Android.Util.DisplayMetrics (Mono.Android): the screen's size and density. The
// stand-in's screen is a 1080x2160 xhdpi phone (density 2).
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;

        public float ScaledDensity { get; set; } = 2f;

        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 2160;
    }
}
