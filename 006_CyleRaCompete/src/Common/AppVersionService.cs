/*
 * Exposes the running app's name, version string and platform through MAUI's AppInfo and
 * DeviceInfo. It also joins name and version with one space.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace CyleRa.Compete.Common
{
    public class AppVersionService : IAppVersionService
    {
        public string AppName => AppInfo.Name;
        
        public string Version => AppInfo.VersionString;

        public string Platform => DeviceInfo.Platform.ToString();

        public string AppNameAndVersion => AppName + " " + Version;
    }
}
