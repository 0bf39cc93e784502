/*
 * Managed peer for the Java object holding a proximity message response. It wraps a Java reference
 * it is given, adds no members of its own, and reports the class registered in _members as its
 * type for runtime lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Proximity
{
	/// <summary>
	/// The beacon regions and messages the server sent for the device's area.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", DoNotGenerateAcw=true)]
	public sealed partial class ProximityMessageResponse : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", typeof (ProximityMessageResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only the binding runtime makes these peers, from a Java reference handed
		/// over under the given ownership.
		/// </summary>
		internal ProximityMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
