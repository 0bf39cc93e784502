// Stands in for AndroidX.Activity.Result.ActivityResultLauncher (Xamarin.AndroidX.Activity): starts a
// registered contract. The stand-in's device has no photo picker, so a launch opens none and the
// callback is never answered.
using Android.Runtime;

namespace AndroidX.Activity.Result
{
    [Register("androidx/activity/result/ActivityResultLauncher", DoNotGenerateAcw = true)]
    public class ActivityResultLauncher : Java.Lang.Object
    {
        internal ActivityResultLauncher()
        {
        }

        public void Launch(Java.Lang.Object input)
        {
        }
    }
}
