/*
 * Exposes a Java enum with four named consent constants to .NET. Each static property reads one
 * Java static field through the JNI member table in _members. Status, ValueOf and Values call the
 * Java methods of the same names. The managed side keeps nothing but that shared table, so every
 * access goes to Java, and each returned local reference is handed to the wrapper that receives
 * it.
 */
using System;
using Android.Runtime;

namespace Com.Solvitro.Solnezo.Headless.Gcm.Consent;

[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus", DoNotGenerateAcw=true)]
public sealed class OTGCMConsentStatus : global::Java.Lang.Enum {

	/// <summary>
	/// Shared by every member of the class. It resolves the Java class by this JNI name and caches
	/// field and method IDs under keys such as the DENIED string below, so repeated calls skip the
	/// lookup. The name must match the Java class exactly or the first access fails at run time.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members =
		new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus", typeof (OTGCMConsentStatus));
	// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/field[@name='DENIED']"
	[global::Android.Runtime.Register ("DENIED")]
	public static Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Denied {
		get {
			// The key is the field name, a dot, then the field's JNI type descriptor, and a
			// mismatch makes the lookup throw. Each access reads the field again and wraps the
			// returned local reference, which the wrapper then owns.
			return global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (_members.StaticFields.GetObjectValue ("DENIED.Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/field[@name='GRANTED']"
	[global::Android.Runtime.Register ("GRANTED")]
	public static Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Granted {
		get {
			return global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (_members.StaticFields.GetObjectValue ("GRANTED.Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/field[@name='UNASSIGNED']"
	[global::Android.Runtime.Register ("UNASSIGNED")]
	public static Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Unassigned {
		get {
			return global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (_members.StaticFields.GetObjectValue ("UNASSIGNED.Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/field[@name='UNDEFINED']"
	[global::Android.Runtime.Register ("UNDEFINED")]
	public static Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Undefined {
		get {
			return global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (_members.StaticFields.GetObjectValue ("UNDEFINED.Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Gives code in this assembly the Java class handle held by _members. It is not a new
	/// reference, so callers must not delete it.
	/// </summary>
	internal static IntPtr class_ref {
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
		// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
		// wrapper covers. Both come from the same _members table, so they always agree.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']"
	internal OTGCMConsentStatus (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/method[@name='getStatus' and count(parameter)=0]"
	public unsafe string? Status {
		[global::Android.Runtime.Register ("getStatus", "()Ljava/lang/String;", "")]
		get {
			// Method name plus JNI signature. This selects the getStatus that takes no arguments
			// and returns a Java string, and it is also the cache key in _members.
			const string __id = "getStatus.()Ljava/lang/String;";

			try {
				// A nonvirtual call runs the method declared on this Java class without looking
				// for overrides.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the Java string to a .NET string and takes the local reference. A Java
				// null becomes null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public static unsafe Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus ValueOf (string? name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		// The managed name becomes a Java string local reference. The finally block deletes it, so
		// it is released even when valueOf throws.
		IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Java enum valueOf either returns a constant or throws, for example for an unknown or
			// null name, so the result is asserted non-null. A thrown Java exception reaches the
			// caller as a managed Java exception.
			return global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGCMConsentStatus']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public static unsafe Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus[]? Values ()
	{
		const string __id = "values.()[Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";

		try {
			// values() builds a new Java array on every call. GetArray turns it into a managed
			// array of wrappers and takes the local array reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus));
		} finally {
		}
	}
}
