// Stands in for Android.Hardware.Sensor (Mono.Android): one of the device's sensors.
using Android.Runtime;

namespace Android.Hardware
{
    [Register("android/hardware/Sensor", DoNotGenerateAcw = true)]
    public sealed class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type)
        {
            Type = type;
        }

        public SensorType Type { get; }
    }
}
