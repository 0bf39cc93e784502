// Stands in for Android.Hardware.SensorType (Mono.Android): the kinds of sensor the code asks for.
namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer = 1,
        Gyroscope = 4
    }
}
