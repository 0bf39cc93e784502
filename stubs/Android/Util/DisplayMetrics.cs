// Stands in for Android.Util.DisplayMetrics (Mono.Android): the screen's size and density. The
// stand-in's screen is an xhdpi phone (density 2).
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
    }
}
