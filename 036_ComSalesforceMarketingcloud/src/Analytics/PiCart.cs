/*
 * Managed peer for a Java cart object. It only wraps a Java reference it is given, adds no
 * members, and reports the class registered in _members as its type for runtime lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Analytics
{
	/// <summary>
	/// A shopping cart tracked by predictive-intelligence analytics.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/analytics/PiCart", DoNotGenerateAcw=true)]
	public sealed partial class PiCart : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/analytics/PiCart", typeof (PiCart));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only the binding runtime makes these peers, from a Java reference handed
		/// over under the given ownership.
		/// </summary>
		internal PiCart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
