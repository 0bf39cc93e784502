// Stands in for Microsoft.Maui.Devices.Sensors.Barometer: the device's one barometer.
namespace Microsoft.Maui.Devices.Sensors
{
    public static class Barometer
    {
        public static IBarometer Default { get; } = new BarometerImplementation();
    }
}
