/*
 * Gives managed code a Java enum with three constants. Each constant property reads its Java
 * static field on every access, ValueOf maps a constant name to its value, and Values returns all
 * constants. All members go through the shared _members table, which is keyed by the Java class
 * name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Gcm.Consent;

/// <summary>
/// Binds the existing Java enum without a callable wrapper. Java.Lang.Enum is the base, so name,
/// ordinal and comparison come from Java.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/gcm/consent/OTSDKStatus", DoNotGenerateAcw=true)]
public sealed class OTSDKStatus : global::Java.Lang.Enum {

	/// <summary>
	/// Reads the CONSENT_GIVEN static field on each access. GetObject may hand back a wrapper the
	/// runtime already tracks rather than a new one.
	/// </summary>
	[global::Android.Runtime.Register ("CONSENT_GIVEN")]
	public static global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus ConsentGiven {
		get {
			const string __id = "CONSENT_GIVEN.Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Same static-field read as above, for NOT_CONSENTED.
	/// </summary>
	[global::Android.Runtime.Register ("NOT_CONSENTED")]
	public static global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus NotConsented {
		get {
			const string __id = "NOT_CONSENTED.Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Same static-field read as above, for NOT_INITIALIZED.
	/// </summary>
	[global::Android.Runtime.Register ("NOT_INITIALIZED")]
	public static global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus NotInitialized {
		get {
			const string __id = "NOT_INITIALIZED.Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// JNI class handle for this enum, hiding the one on the base class.
	/// </summary>
	internal new static IntPtr class_ref {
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

	/// <summary>
	/// Used by the runtime to wrap enum constants that Java returns.
	/// </summary>
	internal OTSDKStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Built once when the type initializes; the class name must match the Java enum exactly.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/gcm/consent/OTSDKStatus", typeof (OTSDKStatus));
	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTSDKStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", "")]
	public static unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus ValueOf (string p0)
	{
		// Makes a Java string local reference from p0. This method owns it and must delete it in
		// finally.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Java's enum valueOf expects an exact constant name such as "NOT_CONSENTED". For any
			// other name Java throws, and the exception reaches the caller.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Runs on both the success path and the throwing path, so the string reference is
			// never left behind.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTSDKStatus']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", "")]
	public static unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus[] Values ()
	{
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", null);
			// GetArray builds a new managed OTSDKStatus[] from the Java array and releases the
			// array reference, so changing the returned array affects no other caller.
			return (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus));
		} finally {
		}
	}

}
