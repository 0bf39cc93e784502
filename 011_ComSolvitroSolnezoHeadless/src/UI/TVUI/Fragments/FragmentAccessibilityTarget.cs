using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.UI.TVUI.Fragments
{
	/// <summary>
	/// The TV fragment (Java class U) whose views the accessibility delegates V to Z serve; they keep it in their Target field.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/UI/TVUI/fragments/U", DoNotGenerateAcw=true)]
	public partial class FragmentAccessibilityTarget : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/UI/TVUI/fragments/U", typeof (FragmentAccessibilityTarget));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected FragmentAccessibilityTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
