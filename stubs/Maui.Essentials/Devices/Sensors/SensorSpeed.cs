// Stands in for Microsoft.Maui.Devices.Sensors.SensorSpeed: how often a started sensor reports.
namespace Microsoft.Maui.Devices.Sensors
{
    public enum SensorSpeed
    {
        Default
    }
}
