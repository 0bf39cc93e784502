// Stands in for Android.Telephony.TelephonyManager (Mono.Android): the country of the network the device is on, the
// device setting COUNTRY_CODE (the environment variable CYLERA_DEVICE_COUNTRY_CODE, else that key of the JSON file
// CYLERA_DEVICE_SETTINGS names, as the device stand-in reads its facts), in lower case as Android gives it.
using System;
using System.IO;
using System.Text.Json;
using Android.Runtime;

namespace Android.Telephony
{
    [Register("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
        /// <summary>The device's telephony.</summary>
        internal static TelephonyManager Device { get; } = new TelephonyManager();

        /// <summary>The ISO 3166-1 code of the network's country; empty when the device has none.</summary>
        public string NetworkCountryIso
        {
            get
            {
                var country = Environment.GetEnvironmentVariable("CYLERA_DEVICE_COUNTRY_CODE");
                var settings = Environment.GetEnvironmentVariable("CYLERA_DEVICE_SETTINGS");
                if (string.IsNullOrEmpty(country) && !string.IsNullOrEmpty(settings) && File.Exists(settings))
                {
                    using var document = JsonDocument.Parse(File.ReadAllText(settings));
                    country = document.RootElement.TryGetProperty("COUNTRY_CODE", out var value) ? value.GetString() : null;
                }

                return country?.ToLowerInvariant() ?? string.Empty;
            }
        }
    }
}
