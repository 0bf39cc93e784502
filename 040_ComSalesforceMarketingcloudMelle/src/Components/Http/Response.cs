/*
 * Sealed managed peer for a Java response object. It binds no methods and only wraps the reference
 * Java passes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Http
{
	/// <summary>
	/// The HTTP response to a request, handed to its callback.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Response", DoNotGenerateAcw=true)]
	public sealed partial class Response : global::Java.Lang.Object
	{
		/// <summary>
		/// Member lookups for this peer go to the named Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Response", typeof (Response));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only this assembly wraps a Java reference as a Response.
		/// </summary>
		internal Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
