// Part of the stand-in for Microsoft.Maui.Essentials: where the device facts come from. A fact NAME is read when it is
// asked for, from the environment variable CYLERA_DEVICE_NAME, else from the JSON object in the file that
// CYLERA_DEVICE_SETTINGS names (keys are the names, e.g. {"LATITUDE": 40.71, "COUNTRY_CODE": "US", "PLACES": [...]}).
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Microsoft.Maui
{
    internal static class DeviceSettings
    {
        private const string Prefix = "CYLERA_DEVICE_";

        /// <summary>
        /// The fact as text, or null when neither the environment nor the settings file has it.
        /// </summary>
        public static string Get(string name)
        {
            var value = Environment.GetEnvironmentVariable(Prefix + name);
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }

            var element = GetJson(name);
            if (element == null || element.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return element.Value.ValueKind == JsonValueKind.String ? element.Value.GetString() : element.Value.GetRawText();
        }

        public static double? GetDouble(string name)
        {
            return double.TryParse(Get(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : null;
        }

        public static bool GetBool(string name)
        {
            return bool.TryParse(Get(name), out var value) && value;
        }

        public static T GetEnum<T>(string name, T fallback) where T : struct, Enum
        {
            return Enum.TryParse<T>(Get(name), true, out var value) ? value : fallback;
        }

        /// <summary>
        /// The fact as JSON from the settings file only (lists and objects live there).
        /// </summary>
        public static JsonElement? GetJson(string name)
        {
            var path = Environment.GetEnvironmentVariable(Prefix + "SETTINGS");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }

            using var document = JsonDocument.Parse(File.ReadAllText(path));
            return document.RootElement.TryGetProperty(name, out var element) ? element.Clone() : null;
        }

        /// <summary>
        /// Records what the app handed to the system (a share, a browser page): a line in the file that
        /// CYLERA_DEVICE_ACTIVITY_LOG names, or on standard output when none is named.
        /// </summary>
        public static void Record(string line)
        {
            var path = Environment.GetEnvironmentVariable(Prefix + "ACTIVITY_LOG");
            if (string.IsNullOrEmpty(path))
            {
                Console.WriteLine(line);
                return;
            }

            lock (Prefix)
            {
                File.AppendAllText(path, line + Environment.NewLine);
            }
        }
    }
}
