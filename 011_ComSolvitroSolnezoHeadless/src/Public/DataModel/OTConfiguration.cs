/*
 * Managed peer for the SDK's Java UI-configuration object. Instances come from Java and are
 * wrapped through the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
	/// <summary>
	/// UI configuration (fonts, banner and preference-centre options) passed when the SDK shows its screens.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/DataModel/OTConfiguration", DoNotGenerateAcw=true)]
	public partial class OTConfiguration : global::Java.Lang.Object
	{
		/// <summary>
		/// Every member lookup goes through this shared table, keyed by the same class path as the
		/// Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTConfiguration", typeof (OTConfiguration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime calls this to wrap a Java reference; transfer decides whether the wrapper
		/// takes over the JNI handle.
		/// </summary>
		protected OTConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
