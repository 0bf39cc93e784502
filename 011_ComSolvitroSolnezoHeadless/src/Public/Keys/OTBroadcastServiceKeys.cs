/*
 * Exposes three string constants from a Java class to managed code, each tied to its Java field
 * name through the Register attribute. The rest of the class only connects the type to its Java
 * peer through the shared static _members field. With no public constructor, managed code reads
 * the constants without ever creating an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.Keys
{

    [global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Keys/OTBroadcastServiceKeys", DoNotGenerateAcw=true)]
    public sealed class OTBroadcastServiceKeys : global::Java.Lang.Object {

		/// <summary>
		/// Being a C# const, this value is compiled into each caller and never read from Java at
		/// runtime, so it must be kept equal to the Java field by hand. The registered name
		/// EVENT_STATUS is not the value: callers see "OTT_EVENT_STATUS".
		/// </summary>
		[global::Android.Runtime.Register ("EVENT_STATUS")]
		public const string EventStatus = "OTT_EVENT_STATUS";

		[global::Android.Runtime.Register ("OT_CONSENT_UPDATED")]
		public const string OtConsentUpdated = "OTConsentUpdated";

		[global::Android.Runtime.Register ("UCP_EVENT_STATUS")]
		public const string UcpEventStatus = "OT_UCP_EVENT_STATUS";
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal OTBroadcastServiceKeys (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/Public/Keys/OTBroadcastServiceKeys", typeof (OTBroadcastServiceKeys));
	}
}
