using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Valnolor.Tracker.Attribution
{
    /// <summary>
    /// The attribution data for an install.
    /// </summary>
    [Android.Runtime.RegisterAttribute("com/valnolor/tracker/attribution/InstallAttributionApi", "", "Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker")]
    public interface IInstallAttributionApi : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Whether the <see cref="IInstallAttributionApi"/> contain attribution data.
        /// </summary>
        bool IsAttributed
        {
            // The JNI signature "()Z" maps the Java boolean return to bool. The Java name,
            // signature and handler string must stay exactly as written, or the getter cannot be
            // bound at runtime.
            [Android.Runtime.RegisterAttribute("isAttributed", "()Z", "GetIsAttributedHandler:Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// Whether <see cref="IInstallAttributionApi"/> are for an install recently installed and launched. For reinstalls, returns false.
        /// </summary>
        bool IsFirstInstall
        {
            // Reinstalls read false, so this cannot on its own tell attributed installs from
            // unattributed ones.
            [Android.Runtime.RegisterAttribute("isFirstInstall", "()Z", "GetIsFirstInstallHandler:Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// Whether <see cref="IInstallAttributionApi"/> are ready to be retrieved.
        /// </summary>
        bool IsRetrieved
        {
            // Check this before reading the other members, since ITrackerApi.InstallAttribution
            // stays null until retrieval completes.
            [Android.Runtime.RegisterAttribute("isRetrieved", "()Z", "GetIsRetrievedHandler:Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// Gets the underlying attribution data.
        /// </summary>
        JSONObject? Raw
        {
            // This is bound to getRaw, which is a separate Java method from toJson below.
            [Android.Runtime.RegisterAttribute("getRaw", "()Lorg/json/JSONObject;", "GetGetRawHandler:Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// Gets the underlying attribution data.
        /// </summary>
        [Android.Runtime.RegisterAttribute("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Valnolor.Tracker.Attribution.IInstallAttributionApiInvoker, SyreRo")]
        JSONObject? ToJson();

    }
}
