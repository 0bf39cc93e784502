using System;
using System.Globalization;
using System.Linq;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Privacy choices without a consent SDK on the device: the SDK never initialises, no consent is
    /// recorded (empty consent strings, US string "not applicable"), the regime follows the device's
    /// region, and the consent screens say they are unavailable.
    /// </summary>
    public class PrivacyService : IPrivacyService
    {
        private static readonly string[] GdprRegions =
        {
            "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT", "LU",
            "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "IS", "LI", "NO", "GB", "CH"
        };

        private static string Region => RegionInfo.CurrentRegion.TwoLetterISORegionName;

        public bool DidInitialise() => false;

        public string GetPrivacyTitleText() => "Your Privacy Choices";

        public bool IsInUs() => Region == "US";

        public bool IsGdpr() => GdprRegions.Contains(Region);

        public bool IsCcpa() => IsInUs();

        public string GetDataSubjectIdentifier() => string.Empty;

        public string GetWebViewJSScript() => string.Empty;

        public string GetTCTPrivacyString() => string.Empty;

        /// <summary>
        /// The IAB US privacy string for "does not apply" (no notice given, no opt-out recorded).
        /// </summary>
        public string GetUsPrivacyString() => "1---";

        public string GetGPPPrivacyString() => string.Empty;

        public string GetGPPPrivacyIdString() => string.Empty;

        public void ShowBanner() => ShowUnavailable();

        public void ShowPreferenceCenter() => ShowUnavailable();

        private static void ShowUnavailable()
        {
            _ = AlertUtil.PresentAlert(new Alert.Builder()
                .SetTitle("Privacy Choices")
                .SetMessage("Consent management is not available on this device.")
                .AddAction("OK", AlertActionStyle.Cancel)
                .Build());
        }
    }
}
