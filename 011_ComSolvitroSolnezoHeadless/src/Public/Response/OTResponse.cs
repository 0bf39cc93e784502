/*
 * Binds the Java class OTResponse to a managed type, so a response handed to an OTCallback arrives
 * in managed code as a wrapped Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.Response
{
	/// <summary>
	/// The outcome (type, code, message, payload) an OTCallback receives.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Response/OTResponse", DoNotGenerateAcw=true)]
	public partial class OTResponse : global::Java.Lang.Object
	{
		/// <summary>
		/// Resolves Java members of OTResponse by this class name, one table for all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/Response/OTResponse", typeof (OTResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java handle rather than creating a new object.
		/// </summary>
		protected OTResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
