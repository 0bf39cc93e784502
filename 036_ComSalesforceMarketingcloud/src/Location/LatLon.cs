/*
 * Managed peer for a Java latitude/longitude object. It wraps a reference it is given and exposes
 * no members, so the coordinates cannot be read from managed code through this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Location
{
	/// <summary>
	/// A latitude/longitude pair, e.g. the centre around which regions were last refreshed.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/location/LatLon", DoNotGenerateAcw=true)]
	public sealed partial class LatLon : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/location/LatLon", typeof (LatLon));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only the binding runtime makes these peers from an existing Java reference.
		/// </summary>
		internal LatLon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
