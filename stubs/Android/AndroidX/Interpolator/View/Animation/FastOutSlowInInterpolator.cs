// Stands in for AndroidX.Interpolator.View.Animation.FastOutSlowInInterpolator
// (Xamarin.AndroidX.Interpolator): the material easing curve (the stand-in does not animate).
using Android.Animation;
using Android.Runtime;

namespace AndroidX.Interpolator.View.Animation
{
    [Register("androidx/interpolator/view/animation/FastOutSlowInInterpolator", DoNotGenerateAcw = true)]
    public class FastOutSlowInInterpolator : Java.Lang.Object, ITimeInterpolator
    {
    }
}
