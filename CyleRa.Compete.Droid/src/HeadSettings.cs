using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace CyleRa.Compete.Droid
{
    /// <summary>
    /// The settings file the head ships (Assets/settings.json): the API base URL, the device's facts
    /// (read by the device stand-in under their own keys) and the remote configuration values.
    /// A setting given in the environment wins over the file.
    /// </summary>
    public static class HeadSettings
    {
        public const string ApiBaseUrlKey = "API_BASE_URL";
        public const string RemoteConfigKey = "REMOTE_CONFIG";
        private const string ApiBaseUrlSetting = "CYLERA_API_BASE_URL";
        private const string DeviceSettingsSetting = "CYLERA_DEVICE_SETTINGS";

        private const string HeadSettingsSetting = "CYLERA_HEAD_SETTINGS";

        /// <summary>
        /// The shipped file, or the one CYLERA_HEAD_SETTINGS names.
        /// </summary>
        public static string FilePath => Environment.GetEnvironmentVariable(HeadSettingsSetting) is { Length: > 0 } path
            ? path
            : Path.Combine(Path.GetDirectoryName(typeof(HeadSettings).Assembly.Location), "Assets", "settings.json");

        /// <summary>
        /// Points the API clients, the pools server (the API base), the weather service (the API base's data/2.5/), the recordings' ingest (its api/v1/compete/ingest/webhook, with the file's gateway credential) and the device at the file's values unless the environment names others.
        /// </summary>
        public static void Apply()
        {
            var settings = Read();
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(ApiBaseUrlSetting)))
            {
                Environment.SetEnvironmentVariable(ApiBaseUrlSetting, (string)settings[ApiBaseUrlKey]);
            }

            Environment.SetEnvironmentVariable("CYLERA_INGEST_URL", Environment.GetEnvironmentVariable("CYLERA_INGEST_URL") ?? Environment.GetEnvironmentVariable(ApiBaseUrlSetting) + "api/v1/compete/ingest/webhook");
            Environment.SetEnvironmentVariable("CYLERA_INGEST_USERNAME", Environment.GetEnvironmentVariable("CYLERA_INGEST_USERNAME") ?? (string)settings["INGEST_USERNAME"]);
            Environment.SetEnvironmentVariable("CYLERA_INGEST_PASSWORD", Environment.GetEnvironmentVariable("CYLERA_INGEST_PASSWORD") ?? (string)settings["INGEST_PASSWORD"]);
            Environment.SetEnvironmentVariable("CYLERA_POOLS_BASE_URL", Environment.GetEnvironmentVariable("CYLERA_POOLS_BASE_URL") ?? Environment.GetEnvironmentVariable(ApiBaseUrlSetting));
            Environment.SetEnvironmentVariable("CYLERA_WEATHER_BASE_URL", Environment.GetEnvironmentVariable("CYLERA_WEATHER_BASE_URL") ?? Environment.GetEnvironmentVariable(ApiBaseUrlSetting) + "data/2.5/");
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(DeviceSettingsSetting)))
            {
                Environment.SetEnvironmentVariable(DeviceSettingsSetting, FilePath);
            }
        }

        public static JObject Read() => JObject.Parse(File.ReadAllText(FilePath));
    }
}
