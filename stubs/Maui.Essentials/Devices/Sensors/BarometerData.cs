// Stands in for Microsoft.Maui.Devices.Sensors.BarometerData: one barometer reading.
namespace Microsoft.Maui.Devices.Sensors
{
    public readonly struct BarometerData
    {
        public BarometerData(double pressure)
        {
            PressureInHectopascals = pressure;
        }

        public double PressureInHectopascals { get; }
    }
}
