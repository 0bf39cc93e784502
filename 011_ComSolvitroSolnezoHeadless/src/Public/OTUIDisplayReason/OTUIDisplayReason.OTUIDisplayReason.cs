using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason
{
	/// <summary>
	/// Why the SDK showed (or did not show) its banner or preference centre; the event listener receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason", DoNotGenerateAcw=true)]
	public partial class OTUIDisplayReason : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason", typeof (OTUIDisplayReason));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected OTUIDisplayReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
