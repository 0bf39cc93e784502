/*
 * Wraps a Java class that holds seven OTGCMConsentStatus values. Through JNI, managed code can
 * create that class, read and replace each value, fetch values by position, and ask Java for a
 * copy with new values. Every member goes through the shared static _members table. That table
 * resolves a Java constructor or method by a name-plus-signature key and calls it on the Java
 * object that this wrapper's Handle refers to. Object arguments are turned into raw JNI handles,
 * with null sent as Java null, and are kept alive until the call returns. No value is stored on
 * the managed side, so every read asks Java for the current value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Gcm.Consent;

/// <summary>
/// Binds this managed type to the named Java class. DoNotGenerateAcw=true tells the build not to
/// emit a Java callable wrapper for it, so the existing Java class is used as it is. The class is
/// sealed, so no managed subclass can extend it.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType", DoNotGenerateAcw=true)]
public sealed class OTGoogleConsentType : global::Java.Lang.Object {

	/// <summary>
	/// Returns the JNI class handle held by _members. It is marked new because Java.Lang.Object has
	/// its own class_ref, and code that needs this class's jclass must use this one rather than the
	/// base one.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives the base Java.Lang.Object this type's member table, so the base class's JNI plumbing
	/// works against this Java class and not the base class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed type
	/// this wrapper stands for. Both come from _members, so they always name the same pair.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed half of the pair: the type registered with _members, which is OTGoogleConsentType
	/// itself.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor when it wraps a Java object that already exists, such as
	/// the result of a getter or of Copy. With TransferLocalRef the wrapper takes over
	/// javaReference and releases the local reference. With DoNotTransfer the caller keeps
	/// ownership.
	/// </summary>
	internal OTGoogleConsentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/constructor[@name='OTGoogleConsentType' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe OTGoogleConsentType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Base was given IntPtr.Zero, so Handle is non-zero here only if the runtime already
		// attached a Java object during construction. In that case a second Java object must not
		// be created, so the constructor stops.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// Creates the Java object for the no-argument signature "()V". The Start/Finish pair
			// lets the runtime construct in one step, or allocate first and construct after the
			// handle is bound, depending on the type passed in.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Must run before FinishCreateInstance, because that call needs this wrapper to
			// already carry its handle. TransferLocalRef makes this wrapper own the reference and
			// releases the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction for the same signature. If Java throws here, the exception
			// leaves the constructor after the handle has already been set.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	// Metadata.xml XPath constructor reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/constructor[@name='OTGoogleConsentType' and count(parameter)=7 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[2][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[3][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[4][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[5][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[6][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[7][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
	[global::Android.Runtime.Register (".ctor", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
	public unsafe OTGoogleConsentType (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p0, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p1, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p2, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p3, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p4, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p5, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? p6) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same early return as in the no-argument constructor: an already attached Java object is
		// not replaced.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// Seven JNI argument slots on the stack, one per OTGCMConsentStatus, in the order of
			// the signature string. Stack memory is released when the method returns, which works
			// because JNI only reads these slots during the two calls below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			// A null argument becomes IntPtr.Zero, so Java receives null in that position.
			// Otherwise the wrapper's existing handle is passed without making a new reference. p1
			// through p6 follow the same rule.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
			// The signature string must list exactly seven OTGCMConsentStatus parameters and a
			// void return. If it doesn't match a Java constructor, the lookup fails at runtime.
			// The same string is repeated in FinishCreateInstance and must stay identical there.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", this.GetType (), __args);
			// Binds the new Java object before Finish runs, for the same reason as in the
			// no-argument constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", this, __args);
		} finally {
			// The raw handles in __args don't keep p0 to p6 reachable. Without these calls the GC
			// could collect a wrapper and release its Java reference while JNI is still reading
			// it. Because they run in finally, the throwing path is covered too.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
			global::System.GC.KeepAlive (p3);
			global::System.GC.KeepAlive (p4);
			global::System.GC.KeepAlive (p5);
			global::System.GC.KeepAlive (p6);
		}
	}

	/// <summary>
	/// One static table shared by every member and instance. It is built once when the type
	/// initializes, maps the JNI class name to this managed type, and resolves the "name.signature"
	/// keys used below. The class name must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType", typeof (OTGoogleConsentType));

	/// <summary>
	/// Each of the seven properties pairs a Java getter with a Java setter. A read calls Java every
	/// time and returns what Java holds at that moment; nothing is cached in the wrapper.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? AdPersonalization {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getAdPersonalization' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAdPersonalization", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			// The lookup key is the Java method name, a dot, and its JNI signature. A typo in
			// either part shows up only at runtime, when the method can't be found.
			const string __id = "getAdPersonalization.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				// A nonvirtual call runs this class's own getAdPersonalization on the object and
				// skips any override on the Java side. No arguments are needed, so null is passed
				// for the argument pointer.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference. It either wraps it in a peer
				// of this type or reuses a wrapper the runtime already tracks. A zero handle comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setAdPersonalization' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setAdPersonalization", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setAdPersonalization.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				// One stack slot for the single argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Assigning null sends Java null to setAdPersonalization; it is not skipped on the
				// managed side.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Void call, so no result reference has to be released.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps value and its Java reference alive until the setter has returned,
				// including when the setter throws.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same get/set pattern as AdPersonalization, bound to getAdStorage and setAdStorage.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? AdStorage {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getAdStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAdStorage", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			// The key must exactly match the Java getter's name and signature.
			const string __id = "getAdStorage.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setAdStorage' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setAdStorage", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setAdStorage.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value reaches setAdStorage as Java null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument reachable until JNI is done with it.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same pattern again, here bound to getAdUserData and setAdUserData.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? AdUserData {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getAdUserData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAdUserData", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			const string __id = "getAdUserData.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setAdUserData' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setAdUserData", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setAdUserData.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as Java null, as in the other setters.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same pattern, bound to getAnalyticsStorage and setAnalyticsStorage.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? AnalyticsStorage {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getAnalyticsStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAnalyticsStorage", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			const string __id = "getAnalyticsStorage.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setAnalyticsStorage' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setAnalyticsStorage", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setAnalyticsStorage.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero, which is Java null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same pattern, bound to getFunctionalityStorage and setFunctionalityStorage.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? FunctionalityStorage {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getFunctionalityStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getFunctionalityStorage", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			const string __id = "getFunctionalityStorage.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setFunctionalityStorage' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setFunctionalityStorage", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setFunctionalityStorage.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to Java null, as above.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same pattern, bound to getPersonalizationStorage and setPersonalizationStorage.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? PersonalizationStorage {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getPersonalizationStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPersonalizationStorage", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			const string __id = "getPersonalizationStorage.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setPersonalizationStorage' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setPersonalizationStorage", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setPersonalizationStorage.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to Java null, as above.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Same pattern, bound to getSecurityStorage and setSecurityStorage, the last of the seven.
	/// </summary>
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? SecurityStorage {
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='getSecurityStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSecurityStorage", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
		get {
			const string __id = "getSecurityStorage.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='setSecurityStorage' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
		[global::Android.Runtime.Register ("setSecurityStorage", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V", "")]
		set {
			const string __id = "setSecurityStorage.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to Java null, as above.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component1", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component1 ()
	{
		// Component1 through Component7 each call a no-argument Java method that returns one
		// OTGCMConsentStatus. Which stored value each position returns is decided by the Java
		// class, so code that needs a specific value should use the named properties rather than
		// assume an order.
		const string __id = "component1.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			// Nonvirtual call with no arguments, so null is passed for the argument pointer.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// A zero handle becomes null, which is why the return type allows null.
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component2", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component2 ()
	{
		// Second position, read the same way as Component1.
		const string __id = "component2.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component3", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component3 ()
	{
		// Third position, read the same way.
		const string __id = "component3.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component4", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component4 ()
	{
		// Fourth position, read the same way.
		const string __id = "component4.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component5' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component5", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component5 ()
	{
		// Fifth position, read the same way.
		const string __id = "component5.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component6' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component6", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component6 ()
	{
		// Sixth position, read the same way.
		const string __id = "component6.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='component7' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component7", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? Component7 ()
	{
		// Seventh and last position, read the same way.
		const string __id = "component7.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api[@package='com.solvitro.solnezo.headless.gcm.consent']/class[@name='OTGoogleConsentType']/method[@name='copy' and count(parameter)=7 and parameter[1][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[2][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[3][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[4][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[5][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[6][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus'] and parameter[7][@type='com.solvitro.solnezo.headless.gcm.consent.OTGCMConsentStatus']]"
	[global::Android.Runtime.Register ("copy", "(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;", "")]
	public unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType Copy (global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? analyticsStorage, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? adStorage, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? adUserData, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? adPersonalization, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? functionalityStorage, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? personalizationStorage, global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGCMConsentStatus? securityStorage)
	{
		// Calls Java copy with seven values and wraps the OTGoogleConsentType that Java returns.
		// This wrapper's own handle is not replaced by the call. Each null argument is sent as
		// Java null.
		const string __id = "copy.(Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;Lcom/solvitro/solnezo/headless/gcm/consent/OTGCMConsentStatus;)Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentType;";
		try {
			// Seven stack slots, filled in the order of the parameter list and the signature:
			// analyticsStorage first, securityStorage last.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			// If two arguments are swapped here, the values reach Java in the wrong positions with
			// no error, because all seven share one type.
			__args [0] = new JniArgumentValue ((analyticsStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsStorage).Handle);
			__args [1] = new JniArgumentValue ((adStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adStorage).Handle);
			__args [2] = new JniArgumentValue ((adUserData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adUserData).Handle);
			__args [3] = new JniArgumentValue ((adPersonalization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adPersonalization).Handle);
			__args [4] = new JniArgumentValue ((functionalityStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) functionalityStorage).Handle);
			__args [5] = new JniArgumentValue ((personalizationStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) personalizationStorage).Handle);
			__args [6] = new JniArgumentValue ((securityStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) securityStorage).Handle);
			// The result is a local reference to the object Java returns.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The result is wrapped through the (IntPtr, JniHandleOwnership) constructor, or an
			// existing wrapper is reused if the runtime already tracks that Java object.
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps all seven arguments reachable until the Java call has finished, on success or
			// on throw.
			global::System.GC.KeepAlive (analyticsStorage);
			global::System.GC.KeepAlive (adStorage);
			global::System.GC.KeepAlive (adUserData);
			global::System.GC.KeepAlive (adPersonalization);
			global::System.GC.KeepAlive (functionalityStorage);
			global::System.GC.KeepAlive (personalizationStorage);
			global::System.GC.KeepAlive (securityStorage);
		}
	}

}
