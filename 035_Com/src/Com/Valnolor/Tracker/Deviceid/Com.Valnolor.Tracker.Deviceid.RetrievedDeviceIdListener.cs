using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Deviceid
{
	/// <summary>
	/// Pass this to ITrackerApi.RetrieveDeviceId, because ITrackerApi.DeviceId returns null until
	/// this callback has fired. The deviceId argument can itself be null when the id could not be
	/// retrieved, so check it before use.
	/// </summary>
	[Android.Runtime.RegisterAttribute ("com/valnolor/tracker/deviceid/RetrievedDeviceIdListener", "", "Com.Valnolor.Tracker.Deviceid.IRetrievedDeviceIdListenerInvoker")]
	public interface IRetrievedDeviceIdListener : IJavaObject, IDisposable, IJavaPeerable
	{
        /// <summary>
        /// <para>Called when the function to retrieve a device id returns.</para>
        /// </summary>
        /// <param name="deviceId">
        /// <para>The device id string; can be null if it could not be retrieved.</para>
        /// </param>
        /// <docs>
        /// <para>Called when the function to retrieve a device id returns.</para>
        /// <para></para>
        /// </docs>
        /// <remarks remarksTarget="method">
        /// <example><para>Use with TrackerApi.retrieveDeviceId</para><code lang="java">
        /// // Getting a device id
        /// api.retrieveDeviceId(new RetrievedDeviceIdListener() {  
        ///	  @Override
        ///	  public void onRetrievedDeviceId(String deviceId) {
        ///	    // ID found, do whatever you need to do
        ///     Log.i("Tracker", "deviceId found - " + deviceId);
        ///	  }
        /// });
        /// </code></example>
        /// </remarks>
        [Android.Runtime.Register ("onRetrievedDeviceId", "(Ljava/lang/String;)V", "GetOnRetrievedDeviceId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Deviceid.IRetrievedDeviceIdListenerInvoker, SyreRo")]
        void OnRetrievedDeviceId (string? deviceId);
	}
}
