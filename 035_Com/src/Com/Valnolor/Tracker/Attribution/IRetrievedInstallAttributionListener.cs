using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Attribution
{
    /// <summary>
    /// Binds the Java listener interface, and the third argument names the invoker type that wraps
    /// Java-side implementations. Pass an implementation to ITrackerApi.RetrieveInstallAttribution.
    /// The attribution argument is nullable, so check it before reading IsAttributed or Raw.
    /// </summary>
    [Android.Runtime.RegisterAttribute("com/valnolor/tracker/attribution/RetrievedInstallAttributionListener", "", "Com.Valnolor.Tracker.Attribution.IRetrievedInstallAttributionListenerInvoker")]
	public interface IRetrievedInstallAttributionListener : IJavaObject, IDisposable, IJavaPeerable
	{
        /// <summary>
        /// <para>Notifies this object when the install attribution has been retrieved.</para>
        /// </summary>
        /// <param name="attribution">
        /// <para>The install attribution data that was retrieved.</para>
        /// </param>
        /// <docs>
        /// <para>Notifies this object when the install attribution has been retrieved.</para>
        /// <para></para>
        /// </docs>
        /// <remarks>
        /// <para>Notifies this object when the install attribution has been retrieved.</para>
        /// <para></para>
        /// </remarks>
        [Android.Runtime.Register ("onRetrievedInstallAttribution", "(Lcom/valnolor/tracker/attribution/InstallAttributionApi;)V", "GetOnRetrievedInstallAttribution_Lcom_valnolor_tracker_attribution_InstallAttributionApi_Handler:Com.Valnolor.Tracker.Attribution.IRetrievedInstallAttributionListenerInvoker, SyreRo")]
        void OnRetrievedInstallAttribution (global::Com.Valnolor.Tracker.Attribution.IInstallAttributionApi? attribution);
	}
}
