// Stands in for Android.OS.VibrationEffect (Mono.Android): one vibration's length and strength.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/VibrationEffect", DoNotGenerateAcw = true)]
    public class VibrationEffect : Java.Lang.Object
    {
        public const int DefaultAmplitude = -1;

        VibrationEffect()
        {
        }

        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect();
    }
}
