/*
 * Lets .NET code create, read, change and copy a Java object that holds an OTSDKStatus and an
 * OTGoogleConsentType. Both public constructors create the Java object and attach its handle to
 * the new wrapper. From then on every getter, setter and method call goes through the shared
 * _members table to that Java instance, so the Java side holds all state and the wrapper caches
 * none. Component1 and the SdkStatus getter return OTSDKStatus, while Component2 and the
 * ConsentType getter return OTGoogleConsentType. Copy returns the object that Java hands back, in
 * its own wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Solvitro.Solnezo.Headless.Gcm.Consent;

[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData", DoNotGenerateAcw=true)]
public sealed class OTGoogleConsentModeData : global::Java.Lang.Object {
	/// <summary>
	/// The Java class handle owned by _members, not a fresh reference, so it must never be deleted.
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
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']"
	internal OTGoogleConsentModeData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Appears after the members that use it, but as a static field it is initialized before any of
	/// them first touches it. Its class name must stay identical to the one in the Register
	/// attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData", typeof (OTGoogleConsentModeData));
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/constructor[@name='OTGoogleConsentModeData' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe OTGoogleConsentModeData ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already attached to this wrapper, so the body
		// must not create a second one.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// StartCreateInstance allocates the Java object for this managed type. SetHandle
			// registers the wrapper before FinishCreateInstance runs the Java constructor, so the
			// peer already exists if that constructor calls back into managed code. Both calls
			// must use the same signature string.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/constructor[@name='OTGoogleConsentModeData' and count(parameter)=2 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTSDKStatus'] and parameter[2][@type='com.solvitro.solnezo.headless.gcm.consent.OTGoogleConsentType']]"
	[global::Android.Runtime.Register (".ctor", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)V", "")]
	public unsafe OTGoogleConsentModeData (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus? sdkStatus, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType? consentType)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null argument is sent as a Java null. Whether the Java constructor accepts it is
			// decided on the Java side.
			__args [0] = new global::Java.Interop.JniArgumentValue ((sdkStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkStatus).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((consentType == null) ? IntPtr.Zero : consentType.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)V", this, __args);
		} finally {
			// Only raw handles went into __args. Keeping both wrappers reachable until the JNI
			// calls return stops a collected wrapper from releasing the Java reference in the
			// middle of the call.
			global::System.GC.KeepAlive (sdkStatus);
			global::System.GC.KeepAlive (consentType);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component1", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus? Component1 ()
	{
		const string __id = "component1.()Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;";

		try {
			// Calls component1 and wraps the returned OTSDKStatus, or returns null when Java
			// returns null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component2", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType? Component2 ()
	{
		const string __id = "component2.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;";

		try {
			// Same pattern as Component1, but calls component2 and wraps an OTGoogleConsentType.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTSDKStatus'] and parameter[2][@type='com.solvitro.solnezo.headless.gcm.consent.OTGoogleConsentType']]"
	[global::Android.Runtime.Register ("copy", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentModeData Copy (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus sdkStatus, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType consentType)
	{
		// The key joins the Java name copy with a signature that takes the two values and returns
		// this class. The key alone selects the Java method, so renaming the managed Copy changes
		// nothing on the Java side.
		const string __id = "copy.(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData;";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((sdkStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkStatus).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((consentType == null) ? IntPtr.Zero : consentType.Handle);
			// The nonvirtual call runs on this instance's Java object. Null arguments were sent as
			// Java nulls just above.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentModeData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (sdkStatus);
			global::System.GC.KeepAlive (consentType);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='getConsentType' and count(parameter)=0]"
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType? ConsentType {
		[global::Android.Runtime.Register ("getConsentType", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;", "")]
		get {
			const string __id = "getConsentType.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;";

			try {
				// Every read calls getConsentType again, so a change made through the setter or by
				// Java code shows at once.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='setConsentType' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGoogleConsentType']]"
		[global::Android.Runtime.Register ("setConsentType", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)V", "")]
		set {
			// The setter sends the new value's handle to setConsentType, and null becomes a Java
			// null.
			const string __id = "setConsentType.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;)V";

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the value's wrapper until the Java call has returned, because only its
				// handle was passed.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='getSdkStatus' and count(parameter)=0]"
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus? SdkStatus {
		[global::Android.Runtime.Register ("getSdkStatus", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;", "")]
		get {
			const string __id = "getSdkStatus.()Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;";

			try {
				// Same per-read call as ConsentType, here to getSdkStatus, wrapping an OTSDKStatus
				// or returning null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentModeData']/method[@name='setSdkStatus' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTSDKStatus']]"
		[global::Android.Runtime.Register ("setSdkStatus", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;)V", "")]
		set {
			const string __id = "setSdkStatus.(Lcom/solvitro/solnezo/headless/gcm/consent/OTSDKStatus;)V";

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// As in the constructor and Copy, the OTSDKStatus value is cast to
				// Java.Lang.Object before its Handle is read.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
