// Stands in for Android.Hardware.ISensorEventListener (Mono.Android): hears a sensor's readings.
using Android.Runtime;

namespace Android.Hardware
{
    public interface ISensorEventListener : IJavaObject
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);

        void OnSensorChanged(SensorEvent e);
    }
}
