// Stands in for Android.OS.Build (Mono.Android): the device's Android version; the stand-in's
// device runs Android 14 (API 34).
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Build", DoNotGenerateAcw = true)]
    public class Build : Java.Lang.Object
    {
        /// <summary>Stands in for Build.VERSION.</summary>
        public class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
        }
    }
}
