// Stands in for Android.Util.TypedValue (Mono.Android): dimension conversion to pixels.
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Pt:
                    return value * metrics.Density * 160f / 72f;
                // Sp, In and Mm come back unscaled here, unlike Android.
                default:
                    return value;
            }
        }
    }
}
