/*
 * Binds the library's Java class OTSdkParams to a managed type so startSDK can be handed a wrapped
 * Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
	/// <summary>
	/// Start-up parameters (profile, country, region, API version) passed with startSDK.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/DataModel/OTSdkParams", DoNotGenerateAcw=true)]
	public partial class OTSdkParams : global::Java.Lang.Object
	{
		/// <summary>
		/// One peer-member table per class, shared by every instance, resolves Java members by this
		/// class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTSdkParams", typeof (OTSdkParams));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java handle; the transfer value decides who owns the reference.
		/// </summary>
		protected OTSdkParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
