// Stands in for Android.Hardware.SensorEvent (Mono.Android): one reading of a sensor (m/s² for the
// accelerometer, rad/s for the gyroscope, along the device's x, y and z axes).
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Hardware
{
    [Register("android/hardware/SensorEvent", DoNotGenerateAcw = true)]
    public sealed class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor, IList<float> values)
        {
            Sensor = sensor;
            Values = values;
        }

        public Sensor Sensor { get; }

        public IList<float> Values { get; }
    }
}
