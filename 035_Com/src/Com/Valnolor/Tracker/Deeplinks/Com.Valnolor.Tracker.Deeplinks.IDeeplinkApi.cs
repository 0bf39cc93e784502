using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Valnolor.Tracker.Deeplinks
{
    /// <summary>
    /// <para>Stores data associated with a received deeplink. Contains data about where the deeplink led, if Valnolor can route it as a traditional Valnolor deeplink.</para>
    /// </summary>
    [Android.Runtime.RegisterAttribute ("com/valnolor/tracker/deeplinks/DeeplinkApi", "", "Com.Valnolor.Tracker.Deeplinks.IDeeplinkApiInvoker")]
    public interface IDeeplinkApi : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// <para>The destination as processed by Valnolor in JSON string form. This value will be null if the deeplink url does not match a Valnolor deeplink destination.</para>
        /// </summary>
        string? Destination {
            // This is a JSON string rather than a JSONObject, so it has to be parsed before use.
            // It is null when the url matches no Valnolor destination, so check for null before
            // parsing.
            [Android.Runtime.RegisterAttribute ("getDestination", "()Ljava/lang/String;", "GetGetDestinationHandler:Com.Valnolor.Tracker.Deeplinks.IDeeplinkApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// Gets the underlying deeplink data.
        /// </summary>
        JSONObject? Raw {
            // This is bound to getRaw, which is a separate Java method from toJson below, although
            // both return JSONObject. The ToJson example reads from the deeplink only after a null
            // check, because the listener argument is nullable.
            [Android.Runtime.RegisterAttribute ("getRaw", "()Lorg/json/JSONObject;", "GetGetRawHandler:Com.Valnolor.Tracker.Deeplinks.IDeeplinkApiInvoker, SyreRo")] get;
        }

        /// <summary>
        /// <para>The raw deeplink data object in JSON object form.</para>
        /// </summary>
        /// <returns>
        /// <para>The raw deeplink data in JSON object form.</para>
        /// </returns>
        /// <docs>
        /// <para>The raw deeplink data object in JSON object form.</para>
        /// <para></para>
        /// </docs>
        /// <remarks remarksTarget="method">
        /// <example><para>Use with ProcessedDeeplinkListener.onProcessedDeeplink</para><code lang="java">
        /// String destination;
        /// JSONObject rawDeeplink;
        /// if( null != deeplink ) {
        ///     destination = deeplink.getDestination();
        ///     rawDeeplink = deeplink.toJson();
        /// }
        /// </code></example>
        /// </remarks>
        [Android.Runtime.Register("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Valnolor.Tracker.Deeplinks.IDeeplinkApiInvoker, SyreRo")]
        JSONObject? ToJson();
    }
}
