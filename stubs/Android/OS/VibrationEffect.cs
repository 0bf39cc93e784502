// Stands in for Android.OS.VibrationEffect (Mono.Android): one vibration's length and strength.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/VibrationEffect", DoNotGenerateAcw = true)]
    public class VibrationEffect : Java.Lang.Object
    {
        public const int DefaultAmplitude = -1;

        VibrationEffect(long timing, int amplitude)
        {
            Timing = timing;
            Amplitude = amplitude;
        }

        public long Timing { get; }

        public int Amplitude { get; }

        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect(milliseconds, amplitude);
    }
}
