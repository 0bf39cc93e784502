using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Legacycrypto
{
	/// <summary>
	/// The hash older SDK versions used, passed to AesCrypto so it can still read their data.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/legacycrypto/OldSdkHash", DoNotGenerateAcw=true)]
	public partial class OldSdkHash : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/legacycrypto/OldSdkHash", typeof (OldSdkHash));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected OldSdkHash (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
