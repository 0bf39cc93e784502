// Stands in for Microsoft.Maui.Devices.DeviceType: a real device or an emulator.
namespace Microsoft.Maui.Devices
{
    public enum DeviceType
    {
        Unknown = 0,
        Physical = 1,
        Virtual = 2
    }
}
