/*
 * Managed peer for a Java cipher class. No methods are bound here, only what the binding runtime
 * needs to wrap a Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Tozny
{
	/// <summary>
	/// The AES-CBC-with-HMAC string cipher AesCrypto builds on.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity", DoNotGenerateAcw=true)]
	public partial class AesCbcWithIntegrity : global::Java.Lang.Object
	{
		/// <summary>
		/// Ties this peer to its Java class for JNI member lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity", typeof (AesCbcWithIntegrity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected, so subclasses can also wrap an existing reference through it.
		/// </summary>
		protected AesCbcWithIntegrity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
