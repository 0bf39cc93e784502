/*
 * Binds the library's Java class OTRenameProfileParams to a managed type, so a Java instance can
 * be wrapped and passed to the SDK's renameProfile overload that takes it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
	/// <summary>
	/// The old and new profile ids for renaming a consent profile.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/DataModel/OTRenameProfileParams", DoNotGenerateAcw=true)]
	public partial class OTRenameProfileParams : global::Java.Lang.Object
	{
		/// <summary>
		/// Looks up the Java class by this name, which must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTRenameProfileParams", typeof (OTRenameProfileParams));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java handle rather than creating a new Java object.
		/// </summary>
		protected OTRenameProfileParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
