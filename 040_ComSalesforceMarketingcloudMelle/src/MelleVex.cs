/*
 * Sealed managed peer for a Java object. It declares no methods, so it only wraps the reference
 * Java provides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex
{
	/// <summary>
	/// The SDK instance handed to ready listeners once initialisation ends.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVex", DoNotGenerateAcw=true)]
	public sealed partial class MelleVex : global::Java.Lang.Object
	{
		/// <summary>
		/// Member lookups for this peer resolve against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVex", typeof (MelleVex));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so outside code never builds one from a handle.
		/// </summary>
		internal MelleVex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
