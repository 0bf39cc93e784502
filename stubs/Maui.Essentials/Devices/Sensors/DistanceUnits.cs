// Stands in for Microsoft.Maui.Devices.Sensors.DistanceUnits: the unit of a computed distance.
namespace Microsoft.Maui.Devices.Sensors
{
    public enum DistanceUnits
    {
        Kilometers = 0,
        Miles = 1
    }
}
