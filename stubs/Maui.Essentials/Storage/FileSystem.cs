// Stands in for Microsoft.Maui.Storage.FileSystem: the app's cache folder is the one the setting CACHE_DIR names,
// else "CyleRa/device-cache" under the temp folder; it is created when asked for.
using System.IO;

namespace Microsoft.Maui.Storage
{
    public static class FileSystem
    {
        public static string CacheDirectory => Directory.CreateDirectory(DeviceSettings.Get("CACHE_DIR") ?? Path.Combine(Path.GetTempPath(), "CyleRa", "device-cache")).FullName;
    }
}
