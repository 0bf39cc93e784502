/*
 * Lets managed code hold the SDK's Java configuration-bridge object without ever creating one
 * itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Internal.Helper
{
	/// <summary>
	/// The JSON configuration bridge (Java class Q) the SDK exposes as its UcpHandler.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Internal/Helper/Q", DoNotGenerateAcw=true)]
	public partial class JsonConfigBridge : global::Java.Lang.Object
	{
		/// <summary>
		/// The class path given here must match the Register attribute, because member lookups and
		/// type checks resolve against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Internal/Helper/Q", typeof (JsonConfigBridge));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference; transfer says who owns the
		/// handle.
		/// </summary>
		protected JsonConfigBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
