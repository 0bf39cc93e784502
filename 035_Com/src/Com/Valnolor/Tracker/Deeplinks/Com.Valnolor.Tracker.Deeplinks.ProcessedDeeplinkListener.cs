using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Deeplinks
{
    /// <summary>
    /// Implement this and pass it to ITrackerApi.ProcessDeeplink; the timeout overload takes the
    /// same listener. The deeplink argument is nullable, so check it first.
    /// </summary>
    [Android.Runtime.RegisterAttribute ("com/valnolor/tracker/deeplinks/ProcessedDeeplinkListener", "", "Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListenerInvoker")]
    public interface IProcessedDeeplinkListener : IJavaObject, IDisposable, IJavaPeerable
	{
        /// <summary>
        /// <para>Called when a deeplink has been processed.</para>
        /// </summary>
        /// <param name="deeplink">
        /// <para>The DeeplinkApi object containing the raw processed data</para>
        /// </param>
        /// <docs>
        /// <para>Called when a deeplink has been processed.</para>
        /// <para></para>
        /// </docs>
        [Android.Runtime.Register ("onProcessedDeeplink", "(Lcom/valnolor/tracker/deeplinks/DeeplinkApi;)V", "GetOnProcessedDeeplink_Lcom_valnolor_tracker_deeplinks_DeeplinkApi_Handler:Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListenerInvoker, SyreRo")]
        void OnProcessedDeeplink (Com.Valnolor.Tracker.Deeplinks.IDeeplinkApi? deeplink);
	}
}
