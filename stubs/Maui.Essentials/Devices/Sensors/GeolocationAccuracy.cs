// Stands in for Microsoft.Maui.Devices.Sensors.GeolocationAccuracy: how precise a requested fix must be.
namespace Microsoft.Maui.Devices.Sensors
{
    public enum GeolocationAccuracy
    {
        Default = 0,
        Lowest = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        Best = 5
    }
}
