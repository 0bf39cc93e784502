// Stands in for Microsoft.Maui.Devices.DeviceInfo: the device's facts from the settings MODEL, MANUFACTURER, NAME,
// OS_VERSION, PLATFORM (default Android), IDIOM (default Phone) and DEVICE_TYPE (default Virtual); without a
// setting, name and OS version are this machine's.
using System;

namespace Microsoft.Maui.Devices
{
    public static class DeviceInfo
    {
        public static string Model => DeviceSettings.Get("MODEL") ?? "unknown";

        public static string Manufacturer => DeviceSettings.Get("MANUFACTURER") ?? "unknown";

        public static string Name => DeviceSettings.Get("NAME") ?? Environment.MachineName;

        public static string VersionString => DeviceSettings.Get("OS_VERSION") ?? Environment.OSVersion.Version.ToString();

        public static DevicePlatform Platform => DevicePlatform.Create(DeviceSettings.Get("PLATFORM") ?? DevicePlatform.Android.ToString());

        public static DeviceIdiom Idiom => DeviceIdiom.Create(DeviceSettings.Get("IDIOM") ?? DeviceIdiom.Phone.ToString());

        public static DeviceType DeviceType => DeviceSettings.GetEnum("DEVICE_TYPE", DeviceType.Virtual);
    }
}
