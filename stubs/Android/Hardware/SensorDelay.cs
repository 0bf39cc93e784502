// Stands in for Android.Hardware.SensorDelay (Mono.Android): a listener's sampling rate; as in Android, a value
// above Normal is the period in microseconds.
namespace Android.Hardware
{
    public enum SensorDelay
    {
        Fastest = 0,
        Game = 1,
        Ui = 2,
        Normal = 3
    }
}
