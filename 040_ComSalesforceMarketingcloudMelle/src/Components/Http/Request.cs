/*
 * Sealed managed peer for a Java request object. No methods are bound, so it only carries the
 * wrapped reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Http
{
	/// <summary>
	/// An HTTP request the SDK made, handed back to its callback.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Request", DoNotGenerateAcw=true)]
	public sealed partial class Request : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI lookups for this peer resolve against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Request", typeof (Request));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so outside code receives requests and cannot make them.
		/// </summary>
		internal Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
