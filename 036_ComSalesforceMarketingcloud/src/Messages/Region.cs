using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages
{
	/// <summary>
	/// A geofence or beacon region whose entry or exit the region manager reports.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/Region", DoNotGenerateAcw=true)]
	public sealed partial class Region : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/Region", typeof (Region));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
