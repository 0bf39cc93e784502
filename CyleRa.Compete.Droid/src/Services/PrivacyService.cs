using System;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Telephony;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using Com.Solvitro.Solnezo.Headless.Public;
using Com.Solvitro.Solnezo.Headless.Public.Keys;
using Com.Solvitro.Solnezo.Headless.Public.Response;
using CyleRa.Business.Privacy;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Privacy choices through the consent SDK (011): started with the app, initialised once the SDK
    /// answers its start; the consent strings are those the SDK keeps under the IAB keys in the app's
    /// default shared preferences; the banner and preference centre are the SDK's. The regime follows
    /// the device's country.
    /// </summary>
    public class PrivacyService : IPrivacyService
    {
        /// <summary>
        /// The Java class of the consent SDK. The bindings offer no constructor, so the program takes
        /// an object of that class, as the bindings' tests do.
        /// </summary>
        public const string SdkClass = "com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK";

        /// <summary>
        /// Where the SDK downloads this app's consent configuration, and the app's id there.
        /// </summary>
        public const string StorageLocation = "consent.cylera.example";
        public const string DomainIdentifier = "YOUR_CONSENT_DOMAIN_ID";

        private static readonly string[] GdprRegions =
        {
            "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT", "LU",
            "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "IS", "LI", "NO", "GB", "CH"
        };

        private readonly SolneZoHeadlessSDK sdk = Java.Lang.Object.GetObject<SolneZoHeadlessSDK>(JNIEnv.AllocObject(SdkClass), JniHandleOwnership.TransferLocalRef);
        private readonly Context context;
        private volatile bool initialised;

        private PrivacyService(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// A service whose SDK starts at once, in the device's language.
        /// </summary>
        public static PrivacyService Start(Context context)
        {
            var service = new PrivacyService(context);
            service.sdk.StartSDK(StorageLocation, DomainIdentifier, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, null, new StartCallback(service));
            return service;
        }

        /// <summary>
        /// The device's country (its network's), not the machine's locale.
        /// </summary>
        private string Region => ((TelephonyManager)context.GetSystemService(Context.TelephonyService)).NetworkCountryIso.ToUpperInvariant();

        public bool DidInitialise() => initialised;

        public string GetPrivacyTitleText() => "Your Privacy Choices";

        public bool IsInUs() => Region == "US";

        public bool IsGdpr() => GdprRegions.Contains(Region);

        public bool IsCcpa() => IsInUs();

        public string GetDataSubjectIdentifier() => string.Empty;

        public string GetWebViewJSScript() => string.Empty;

        public string GetTCTPrivacyString() => Stored(OTIABTCFKeys.IabtcfTcstring);

        public string GetUsPrivacyString() => Stored(OTGppKeys.IabGppUsp1String);

        public string GetGPPPrivacyString() => Stored(OTGppKeys.IabGppHdrGppString);

        public string GetGPPPrivacyIdString() => Stored(OTGppKeys.IabGppGppSid);

        public void ShowBanner() => sdk.ShowBannerUI(MainApplication.CurrentActivity as FragmentActivity, null);

        public void ShowPreferenceCenter() => sdk.ShowPreferenceCenterUI(MainApplication.CurrentActivity as FragmentActivity);

        /// <summary>
        /// What the SDK stored under an IAB key; empty when it stored nothing.
        /// </summary>
        private string Stored(string key) => PreferenceManager.GetDefaultSharedPreferences(context).GetString(key, string.Empty);

        /// <summary>
        /// The SDK's answer to its start: on success the consent data is there.
        /// </summary>
        private sealed class StartCallback : Java.Lang.Object, IOTCallback
        {
            private readonly PrivacyService service;

            public StartCallback(PrivacyService service)
            {
                this.service = service;
            }

            public void OnSuccess(OTResponse response) => service.initialised = true;

            /// <summary>
            /// The SDK stays uninitialised, so the consent rows stay hidden.
            /// </summary>
            public void OnFailure(OTResponse response)
            {
            }
        }
    }
}
