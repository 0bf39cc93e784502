// Stands in for Android.OS.Vibrator (Mono.Android): the device's vibrator; the stand-in's device
// does not vibrate.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Vibrator", DoNotGenerateAcw = true)]
    public class Vibrator : Java.Lang.Object
    {
        /// <summary>The device's vibrator.</summary>
        internal static Vibrator Device { get; } = new Vibrator();

        public void Vibrate(long milliseconds)
        {
        }

        public void Vibrate(VibrationEffect vibe)
        {
        }
    }
}
