using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker
{
    /// <summary>
    ///   <para>Used to interact with the tracker.</para>
    ///   <para><i><b>Overview</b></i></para>
    ///   <para>The Tracker Api for interacting with the tracker in this app. Send data, set preferences, monitor or request ids, registration, deeplinking, app attribution, and more. This is the entry point you use to access anything you may need.</para>
    ///   <para></para>
    /// </summary>
    [Register ("com/valnolor/tracker/TrackerApi", "", "Com.Valnolor.Tracker.ITrackerApiInvoker")]
    public interface ITrackerApi : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// <para>The device id supplemental identifier retrieved from the OS, if it can be retrieved.</para>
        /// </summary>
        /// <docs>
        /// <para>The device id supplemental identifier retrieved from the OS, if it can be retrieved.</para>
        /// <para></para>
        /// </docs>
        string? DeviceId {
            [Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// <para>Gets the install attribution api. Wait for the callback or the call will return null.</para>
        /// </summary>
        /// <returns>
        /// <para>The install attribution object. Null if the install attribution has not been retrieved or is incomplete.</para>
        /// </returns>
        /// <docs>
        /// <para>Gets the install attribution api. Wait for the callback or the call will return null.</para>
        /// <para></para>
        /// </docs>
        global::Com.Valnolor.Tracker.Attribution.IInstallAttributionApi? InstallAttribution {
            [Register ("getInstallAttribution", "()Lcom/valnolor/tracker/attribution/InstallAttributionApi;", "GetGetInstallAttributionHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// <para>Whether the tracker has started or not.</para>
        /// </summary>
        bool IsStarted {
            [Register ("isStarted", "()Z", "GetIsStartedHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// <para>Records an optional deeplink url received through the prefetch process, only used for ad networks that allow deferred deeplinks</para>
        /// </summary>
        /// <param name="networkName">
        /// <para>The ad network partner name.</para>
        /// </param>
        /// <param name="networkDeeplink">
        /// <para>The reported deferred deeplink url.</para>
        /// </param>
        /// <docs>
        /// <para>Records an optional deeplink url received through the prefetch process, only used for ad networks that allow deferred deeplinks</para>
        /// <para></para>
        /// </docs>
        [Register ("augmentDeferredDeeplinkPrefetch", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAugmentDeferredDeeplinkPrefetch_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void AugmentDeferredDeeplinkPrefetch (string? networkName, string? networkDeeplink);

        /// <summary>
        /// <para>Use instant app mode instead of a full app. Won't override the manifest app instant settings. Must be called before the tracker is started with the {@code startWithAppGuid} or {@code startWithPartnerName} methods.</para>
        /// </summary>
        /// <param name="instantAppMode">
        /// <para>The instant app mode to use.</para>
        /// </param>
        /// <docs>
        /// <para>Use instant app mode instead of a full app. Won't override the manifest app instant settings. Must be called before the tracker is started with the {@code startWithAppGuid} or {@code startWithPartnerName} methods.</para>
        /// <para></para>
        /// </docs>
        [Register ("enableInstantApps", "(Ljava/lang/String;)V", "GetEnableInstantApps_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void EnableInstantApps (string? instantAppMode);

        /// <summary>
        /// <para>Executes an advanced instruction by name using the provided JSON input. Don't use this method unless directed by a member of the Valnolor support team. Unavailable instructions will do nothing.</para>
        /// </summary>
        /// <param name="instructionName">
        /// <para>The name of the instruction to execute.</para>
        /// </param>
        /// <param name="instructionJsonInput">
        /// <para>The JSON object to use as input for the named instruction.</para>
        /// </param>
        /// <docs>
        /// <para>Executes an advanced instruction by name using the provided JSON input. Don't use this method unless directed by a member of the Valnolor support team. Unavailable instructions will do nothing.</para>
        /// <para></para>
        /// </docs>
        [Register ("executeAdvancedInstruction", "(Ljava/lang/String;Ljava/lang/String;)V", "GetExecuteAdvancedInstruction_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void ExecuteAdvancedInstruction (string? instructionName, string? instructionJsonInput);

        /// <summary>
        /// <para>Processes a deeplink.</para>
        /// </summary>
        /// <param name="deeplink">
        /// <para>The deeplink to process.</para>
        /// </param>
        /// <param name="listener">
        /// <para>Get notified when the deeplink has been processed.</para>
        /// </param>
        /// <docs>
        /// <para>Processes a deeplink.</para>
        /// <para></para>
        /// </docs>
        [Register ("processDeeplink", "(Ljava/lang/String;Lcom/valnolor/tracker/deeplinks/ProcessedDeeplinkListener;)V", "GetProcessDeeplink_Ljava_lang_String_Lcom_valnolor_tracker_deeplinks_ProcessedDeeplinkListener_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void ProcessDeeplink (string? deeplink, global::Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListener? listener);

        /// <summary>
        /// <para>Processes a deeplink.</para>
        /// </summary>
        /// <param name="deeplink">
        /// <para>The deeplink to process.</para>
        /// </param>
        /// <param name="timeout">
        /// <para>How long in seconds to wait before failsafe.</para>
        /// </param>
        /// <param name="listener">
        /// <para>Get notified when the deeplink has been processed.</para>
        /// </param>
        /// <docs>
        /// <para>Processes a deeplink.</para>
        /// <para></para>
        /// </docs>
        [Register ("processDeeplink", "(Ljava/lang/String;DLcom/valnolor/tracker/deeplinks/ProcessedDeeplinkListener;)V", "GetProcessDeeplink_Ljava_lang_String_DLcom_valnolor_tracker_deeplinks_ProcessedDeeplinkListener_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void ProcessDeeplink (string? deeplink, double timeout, global::Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListener? listener);

        /// <summary>
        /// <para>Registers a named value pair as boolean.</para>
        /// </summary>
        /// <param name="name">
        /// <para>The name for the custom value pair.</para>
        /// </param>
        /// <param name="value">
        /// <para>The boolean value for the custom value pair.</para>
        /// </param>
        /// <docs>
        /// <para>Registers a named value pair as boolean.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerCustomBoolValue", "(Ljava/lang/String;Ljava/lang/Boolean;)V", "GetRegisterCustomBoolValue_Ljava_lang_String_Ljava_lang_Boolean_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterCustomBoolValue (string? name, global::Java.Lang.Boolean? value);

        /// <summary>
        /// <para>Registers a named value pair as custom device id.</para>
        /// </summary>
        /// <param name="name">
        /// <para>The name for the custom device identifier.</para>
        /// </param>
        /// <param name="value">
        /// <para>The string value for the custom device identifier.</para>
        /// </param>
        /// <docs>
        /// <para>Registers a named value pair as custom device id.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerCustomDeviceIdentifier", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRegisterCustomDeviceIdentifier_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterCustomDeviceIdentifier (string? name, string? value);

        /// <summary>
        /// <para>Registers a named value pair as number.</para>
        /// </summary>
        /// <param name="name">
        /// <para>The name for the custom value pair.</para>
        /// </param>
        /// <param name="value">
        /// <para>The double value for the custom value pair.</para>
        /// </param>
        /// <docs>
        /// <para>Registers a named value pair as number.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerCustomNumberValue", "(Ljava/lang/String;Ljava/lang/Double;)V", "GetRegisterCustomNumberValue_Ljava_lang_String_Ljava_lang_Double_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterCustomNumberValue (string? name, global::Java.Lang.Double? value);

        /// <summary>
        /// <para>Registers a named value pair as string.</para>
        /// </summary>
        /// <param name="name">
        /// <para>The name for the custom value pair.</para>
        /// </param>
        /// <param name="value">
        /// <para>The string value for the custom value pair.</para>
        /// </param>
        /// <docs>
        /// <para>Registers a named value pair as string.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerCustomStringValue", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRegisterCustomStringValue_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterCustomStringValue (string? name, string? value);

        /// <summary>
        /// <para>Associates custom links from deeplink services with their destination so they get handled as if they were Valnolor Deeplinks.</para>
        /// </summary>
        /// <param name="domain">
        /// <para>The custom domain that will be associated with deeplinks.</para>
        /// </param>
        /// <docs>
        /// <para>Associates custom links from deeplink services with their destination so they get handled as if they were Valnolor Deeplinks.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerDeeplinkWrapperDomain", "(Ljava/lang/String;)V", "GetRegisterDeeplinkWrapperDomain_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterDeeplinkWrapperDomain (string? domain);

        /// <summary>
        /// <para>Registers a named value pair as identity frame. This is a set-and-forget type of linking.</para>
        /// </summary>
        /// <param name="identityLinkKey">
        /// <para>The name for the custom identity link value pair.</para>
        /// </param>
        /// <param name="identityLinkValue">
        /// <para>The string value for the custom identity link value pair. Can be null to remove.</para>
        /// </param>
        /// <docs>
        /// <para>Registers a named value pair as identity frame. This is a set-and-forget type of linking.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerIdentityLink", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRegisterIdentityLink_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterIdentityLink (string? identityLinkKey, string? identityLinkValue);

        /// <summary>
        /// <para>Register named privacy profile.</para>
        /// </summary>
        /// <param name="privacyProfileName">
        /// <para>The named privacy profile.</para>
        /// </param>
        /// <param name="indexList">
        /// <para>The index-list of features.</para>
        /// </param>
        /// <docs>
        /// <para>Register named privacy profile.</para>
        /// <para></para>
        /// </docs>
        [Register ("registerPrivacyProfile", "(Ljava/lang/String;[Ljava/lang/String;)V", "GetRegisterPrivacyProfile_Ljava_lang_String_arrayLjava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RegisterPrivacyProfile (string? privacyProfileName, string[]? indexList);

        /// <summary>
        /// <para>Retrieves the device id. Wait for the callback or the call will return null.</para>
        /// </summary>
        /// <param name="listener">
        /// <para>Get notified when you can get the device id.</para>
        /// </param>
        /// <docs>
        /// <para>Retrieves the device id. Wait for the callback or the call will return null.</para>
        /// <para></para>
        /// </docs>
        [Register ("retrieveDeviceId", "(Lcom/valnolor/tracker/deviceid/RetrievedDeviceIdListener;)V", "GetRetrieveDeviceId_Lcom_valnolor_tracker_deviceid_RetrievedDeviceIdListener_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RetrieveDeviceId (global::Com.Valnolor.Tracker.Deviceid.IRetrievedDeviceIdListener? listener);

        /// <summary>
        /// <para>Retrieves the install attribution and provides it to listener when attribution has been retrieved.</para>
        /// </summary>
        /// <param name="listener">
        /// <para>A callback for when install attribution has been retrieved.</para>
        /// </param>
        /// <docs>
        /// <para>Retrieves the install attribution and provides it to listener when attribution has been retrieved.</para>
        /// <para></para>
        /// </docs>
        [Register ("retrieveInstallAttribution", "(Lcom/valnolor/tracker/attribution/RetrievedInstallAttributionListener;)V", "GetRetrieveInstallAttribution_Lcom_valnolor_tracker_attribution_RetrievedInstallAttributionListener_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void RetrieveInstallAttribution (global::Com.Valnolor.Tracker.Attribution.IRetrievedInstallAttributionListener? listener);

        /// <summary>
        /// <para>Samsung Advertising ID - Samsung uses a new Advertising ID that tracks users limited actions. LAT flag doesn't actually get set on the phone for Samsung users.</para>
        /// </summary>
        /// <param name="isLimited">
        /// <para>Whether app is limited or not.</para>
        /// </param>
        /// <docs>
        /// <para>Samsung Advertising ID - Samsung uses a new Advertising ID that tracks users limited actions. LAT flag doesn't actually get set on the phone for Samsung users.</para>
        /// <para></para>
        /// </docs>
        [Register ("setAppLimitAdTracking", "(Z)V", "GetSetAppLimitAdTracking_ZHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetAppLimitAdTracking (bool isLimited);

        /// <summary>
        /// <para>Sets the completed init listener object.</para>
        /// </summary>
        /// <param name="listener">
        /// <para>The listener to use for when initialization and attribution have completed.</para>
        /// </param>
        /// <docs>
        /// <para>Sets the completed init listener object.</para>
        /// <para></para>
        /// </docs>
        [Register ("setCompletedInitListener", "(Lcom/valnolor/tracker/init/CompletedInitListener;)V", "GetSetCompletedInitListener_Lcom_valnolor_tracker_init_CompletedInitListener_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetCompletedInitListener (global::Com.Valnolor.Tracker.Init.ICompletedInitListener? listener);

        /// <summary>
        /// <para>Indicates to the privacy profiles if the user has consented.</para>
        /// </summary>
        /// <param name="isGranted">
        /// <para>True if the user has granted permission or false otherwise.</para>
        /// </param>
        /// <docs>
        /// <para>Indicates to the privacy profiles if the user has consented.</para>
        /// <para></para>
        /// </docs>
        [Register ("setIntelligentConsentGranted", "(Z)V", "GetSetIntelligentConsentGranted_ZHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetIntelligentConsentGranted (bool isGranted);

        /// <summary>
        /// <para>Changes the logging level.</para>
        /// </summary>
        /// <param name="logLevel">
        /// <para>The logging level to use.</para>
        /// </param>
        /// <docs>
        /// <para>Changes the logging level.</para>
        /// <para></para>
        /// </docs>
        [Register ("setLogLevel", "(Lcom/valnolor/tracker/log/LogLevel;)V", "GetSetLogLevel_Lcom_valnolor_tracker_log_LogLevel_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetLogLevel (global::Com.Valnolor.Tracker.Log.LogLevel? logLevel);

        /// <summary>
        /// <para>Indicates compliance with named privacy profile.</para>
        /// </summary>
        /// <param name="privacyProfileName">
        /// <para>The named privacy profile.</para>
        /// </param>
        /// <param name="isEnabled">
        /// <para>Indicates if privacy profile is enabled.</para>
        /// </param>
        /// <docs>
        /// <para>Indicates compliance with named privacy profile.</para>
        /// <para></para>
        /// </docs>
        [Register ("setPrivacyProfileEnabled", "(Ljava/lang/String;Z)V", "GetSetPrivacyProfileEnabled_Ljava_lang_String_ZHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetPrivacyProfileEnabled (string? privacyProfileName, bool isEnabled);

        /// <summary>
        /// <para>If enabled, will delay all network requests and persist locally until enabled again at a later time.</para>
        /// </summary>
        /// <param name="isSleeping">
        /// <para>True for putting sleep into effect. False for removing sleep.</para>
        /// </param>
        /// <docs>
        /// <para>If enabled, will delay all network requests and persist locally until enabled again at a later time.</para>
        /// <para></para>
        /// </docs>
        [Register ("setSleep", "(Z)V", "GetSetSleep_ZHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void SetSleep (bool isSleeping);

        /// <summary>
        /// <para>Shuts down the tracker instance, optionally deleting all local files.</para>
        /// </summary>
        /// <param name="context">
        /// <para>A context object.</para>
        /// </param>
        /// <param name="shouldDeleteAllLocalData">
        /// <para>True to delete all files associated with this instance. False to only shut down the tracker.</para>
        /// </param>
        /// <docs>
        /// <para>Shuts down the tracker instance, optionally deleting all local files.</para>
        /// <para></para>
        /// </docs>
        [Register ("shutdown", "(Landroid/content/Context;Z)V", "GetShutdown_Landroid_content_Context_ZHandler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void Shutdown (global::Android.Content.Context? context, bool shouldDeleteAllLocalData);

        /// <summary>
        /// <para>Bootstraps and initializes the tracker instance.</para>
        /// </summary>
        /// <param name="context">
        /// <para>The context from the Activity on create method.</para>
        /// </param>
        /// <param name="appGuid">
        /// <para>GUID provided by Valnolor Atlas dashboard.</para>
        /// </param>
        /// <docs>
        /// <para>Bootstraps and initializes the tracker instance.</para>
        /// <para></para>
        /// </docs>
        [Register ("startWithAppGuid", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStartWithAppGuid_Landroid_content_Context_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void StartWithAppGuid (global::Android.Content.Context? context, string? appGuid);

        /// <summary>
        /// <para>Bootstraps and initializes the tracker instance.</para>
        /// </summary>
        /// <param name="context">
        /// <para>The context from the Activity on create method.</para>
        /// </param>
        /// <param name="partnerName">
        /// <para>Partner Name provided by Valnolor support staff.</para>
        /// </param>
        /// <docs>
        /// <para>Bootstraps and initializes the tracker instance.</para>
        /// <para></para>
        /// </docs>
        [Register ("startWithPartnerName", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStartWithPartnerName_Landroid_content_Context_Ljava_lang_String_Handler:Com.Valnolor.Tracker.ITrackerApiInvoker, SyreRo")]
        void StartWithPartnerName (global::Android.Content.Context? context, string? partnerName);
    }
}
