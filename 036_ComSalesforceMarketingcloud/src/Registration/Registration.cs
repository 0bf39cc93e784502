/*
 * Managed peer for a Java registration object. It declares no members beyond what it inherits, so
 * it only wraps objects that Java hands back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Registration
{
	/// <summary>
	/// The device registration (contact key, tags, attributes) the registration manager reports.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/Registration", DoNotGenerateAcw=true)]
	public sealed partial class Registration : global::Java.Lang.Object
	{
		/// <summary>
		/// Member and class lookups for this peer resolve against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/Registration", typeof (Registration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only code in this assembly can wrap a Java reference as a Registration.
		/// </summary>
		internal Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
