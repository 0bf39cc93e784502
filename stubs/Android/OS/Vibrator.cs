// Stands in for Android.OS.Vibrator (Mono.Android): the device's vibrator; the stand-in counts the
// vibrations it was asked for.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Vibrator", DoNotGenerateAcw = true)]
    public class Vibrator : Java.Lang.Object
    {
        /// <summary>The device's vibrator.</summary>
        internal static Vibrator Device { get; } = new Vibrator();

        /// <summary>The total time (ms) the device was asked to vibrate.</summary>
        public long VibratedMilliseconds { get; private set; }

        public void Vibrate(long milliseconds) => VibratedMilliseconds += milliseconds;

        public void Vibrate(VibrationEffect vibe) => VibratedMilliseconds += vibe.Timing;
    }
}
