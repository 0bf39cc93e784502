// Stands in for Android.OS.VibratorManager (Mono.Android, API 31): hands out the device's vibrator.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/VibratorManager", DoNotGenerateAcw = true)]
    public class VibratorManager : Java.Lang.Object
    {
        public Vibrator DefaultVibrator => Vibrator.Device;
    }
}
