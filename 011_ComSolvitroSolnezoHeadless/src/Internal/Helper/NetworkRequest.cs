/*
 * Gives managed code a type for the library's Java class F, registered so the Android binding
 * runtime wraps Java instances of that class as NetworkRequest. It adds no members of its own and
 * only carries a Java reference across the bridge.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Internal.Helper
{
	/// <summary>
	/// A pending network request (Java class F) that NetworkResponseCallback answers.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Internal/Helper/F", DoNotGenerateAcw=true)]
	public partial class NetworkRequest : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Internal/Helper/F", typeof (NetworkRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java handle; the transfer value says whether this peer takes over that
		/// JNI reference.
		/// </summary>
		protected NetworkRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
