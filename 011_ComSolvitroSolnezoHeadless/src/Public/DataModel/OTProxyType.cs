using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
	/// <summary>
	/// Which SDK endpoint a proxy domain is asked for (a Java enum, so a peer).
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/DataModel/OTProxyType", DoNotGenerateAcw=true)]
	public sealed partial class OTProxyType : global::Java.Lang.Enum
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTProxyType", typeof (OTProxyType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal OTProxyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
