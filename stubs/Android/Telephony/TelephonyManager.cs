// Stands in for Android.Telephony.TelephonyManager (Mono.Android): the country of the network the device is on, the
// device setting COUNTRY_CODE (the environment variable CYLERA_DEVICE_COUNTRY_CODE, else that key of the JSON file
// CYLERA_DEVICE_SETTINGS names, as the device stand-in reads its facts: its DeviceSettings), in lower case as Android gives it.
using Android.Runtime;

namespace Android.Telephony
{
    [Register("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
        /// <summary>The device's telephony.</summary>
        internal static TelephonyManager Device { get; } = new TelephonyManager();

        /// <summary>The ISO 3166-1 code of the network's country; empty when the device has none.</summary>
        public string NetworkCountryIso => Microsoft.Maui.DeviceSettings.Get("COUNTRY_CODE")?.ToLowerInvariant() ?? string.Empty;
    }
}
