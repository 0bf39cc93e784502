using Microsoft.Maui.Devices;
using CyleRa.Compete.Services.Common;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The device facts the core reports, from the platform's device information.
    /// </summary>
    public class DeviceInfoService : BaseDeviceInfoService
    {
        public override string GetDeviceModelDescription() => $"{DeviceInfo.Manufacturer} {DeviceInfo.Model} (Android {DeviceInfo.VersionString})";
    }
}
