/*
 * Managed peer for the Java object holding a geofence message response. It wraps a Java reference
 * it is given, adds no members of its own, and reports the class registered in _members as its
 * type for runtime lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Geofence
{
	/// <summary>
	/// The geofence regions and messages the server sent for the device's area.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", DoNotGenerateAcw=true)]
	public sealed partial class GeofenceMessageResponse : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", typeof (GeofenceMessageResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only the binding runtime makes these peers, from a Java reference handed
		/// over under the given ownership.
		/// </summary>
		internal GeofenceMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
