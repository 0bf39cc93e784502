/*
 * Gives C# code access to a Java SolneZoHeadlessSDK object. Each property or method packs its
 * arguments into JNI values, calls the Java member named by a "name.signature" string through
 * _members, and wraps any returned reference as a managed object. Virtual members also have a
 * static n_ callback and a Get…Handler factory, so a Java call on an instance whose managed type
 * overrides the member runs that managed override. The factories cache their delegates in static
 * cb_ fields. Every outgoing call keeps its managed arguments alive until the Java call has
 * returned.
 */
using System;
using Android.Runtime;

namespace Com.Solvitro.Solnezo.Headless.Public;

public partial class SolneZoHeadlessSDK : global::Java.Lang.Object {

	/// <summary>
	/// Java calls this when it invokes getOTGoogleConsentModeData on an object backed by managed
	/// code. It finds the managed peer for native__this and reads the virtual property, so a C#
	/// override runs. It then returns a new local JNI reference that Java owns. A null property
	/// value becomes a zero handle.
	/// </summary>
	static IntPtr n_GetOTGoogleConsentModeData (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer, because native__this belongs to the calling JNI frame and the peer must
		// not delete it.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle makes a fresh local reference, so the managed object keeps its own
		// handle after Java takes the result.
		return JNIEnv.ToLocalJniHandle (__this.OTGoogleConsentModeData);
	}

	/// <summary>
	/// The getter calls Java by virtual dispatch, so a Java subclass's override is honoured. The
	/// third Register argument names the handler factory that lets Java dispatch back into a
	/// managed override.
	/// </summary>
	public virtual unsafe global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentModeData OTGoogleConsentModeData {
		[global::Android.Runtime.Register ("getOTGoogleConsentModeData", "()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData;", "GetGetOTGoogleConsentModeDataHandler")]
		get {
			// The id is the Java method name, a dot, then its exact JNI signature. _members looks
			// the method up by this string, so any difference from the Java declaration breaks the
			// call.
			const string __id = "getOTGoogleConsentModeData.()Lcom/solvitro/solnezo/headless/gcm/consent/OTGoogleConsentModeData;";
			try {
				// No arguments, so null is passed instead of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which takes
				// over releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Gcm.Consent.OTGoogleConsentModeData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Builds the JNI-callable delegate for n_GetOtVendorUtils on first use and keeps it in
	/// cb_getOtVendorUtils, so later requests get the same delegate back instead of a new one.
	/// </summary>
	static Delegate GetGetOtVendorUtilsHandler ()
	{
		if (cb_getOtVendorUtils == null)
			cb_getOtVendorUtils = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOtVendorUtils));
		return cb_getOtVendorUtils;
	}

	/// <summary>
	/// Java's route into the managed OtVendorUtils getter: it wraps native__this without taking
	/// ownership, reads the virtual property so overrides apply, and returns a local reference
	/// (zero for null).
	/// </summary>
	static IntPtr n_GetOtVendorUtils (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.OtVendorUtils);
	}

	/// <summary>
	/// Nullable: a Java null from getOtVendorUtils comes back as null, so callers must check before
	/// use.
	/// </summary>
	public virtual unsafe global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils? OtVendorUtils {
		[global::Android.Runtime.Register ("getOtVendorUtils", "()Lcom/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils;", "GetGetOtVendorUtilsHandler")]
		get {
			const string __id = "getOtVendorUtils.()Lcom/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils;";
			try {
				// Virtual invocation, so an override in a Java subclass of the object is the one
				// that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Same lazy delegate caching as the other handler factories, here for the obsolete
	/// PreferenceCenterData getter.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetGetPreferenceCenterDataHandler ()
	{
		if (cb_getPreferenceCenterData == null)
			cb_getPreferenceCenterData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPreferenceCenterData));
		return cb_getPreferenceCenterData;
	}

	[global::System.Obsolete]
	static IntPtr n_GetPreferenceCenterData (IntPtr jnienv, IntPtr native__this)
	{
		// The managed peer is looked up, not created with ownership, so the Java caller's
		// reference stays valid.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads the virtual property, so a managed subclass can supply its own JSON.
		return JNIEnv.ToLocalJniHandle (__this.PreferenceCenterData);
	}

	/// <summary>
	/// Returns the Java JSONObject wrapped, not copied into a managed structure. Changes made
	/// through the wrapper act on the Java object itself.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	public virtual unsafe global::Org.Json.JSONObject? PreferenceCenterData {
		[global::Android.Runtime.Register ("getPreferenceCenterData", "()Lorg/json/JSONObject;", "GetGetPreferenceCenterDataHandler")]
		get {
			const string __id = "getPreferenceCenterData.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes the local reference. An empty Java result yields null,
				// matching the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Caches the delegate for n_GetUCPurposeData in cb_getUCPurposeData the first time it is
	/// requested.
	/// </summary>
	static Delegate GetGetUCPurposeDataHandler ()
	{
		if (cb_getUCPurposeData == null)
			cb_getUCPurposeData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUCPurposeData));
		return cb_getUCPurposeData;
	}

	/// <summary>
	/// Callback for Java calls to getUCPurposeData on a managed-backed instance. It forwards to the
	/// virtual UCPurposeData property and returns a local reference.
	/// </summary>
	static IntPtr n_GetUCPurposeData (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.UCPurposeData);
	}

	/// <summary>
	/// Fetches JSON from the Java getUCPurposeData method by virtual dispatch. A null result
	/// becomes null.
	/// </summary>
	public virtual unsafe global::Org.Json.JSONObject? UCPurposeData {
		[global::Android.Runtime.Register ("getUCPurposeData", "()Lorg/json/JSONObject;", "GetGetUCPurposeDataHandler")]
		get {
			const string __id = "getUCPurposeData.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Creates and caches the delegate for n_GetUcpHandler on first request.
	/// </summary>
	static Delegate GetGetUcpHandlerHandler ()
	{
		if (cb_getUcpHandler == null)
			cb_getUcpHandler = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUcpHandler));
		return cb_getUcpHandler;
	}

	/// <summary>
	/// Forwards Java calls of getUcpHandler to the virtual UcpHandler property and turns the result
	/// into a local JNI reference.
	/// </summary>
	static IntPtr n_GetUcpHandler (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.UcpHandler);
	}

	/// <summary>
	/// The return type in the Register signature is what the JNI lookup matches. The C# return type
	/// only decides which managed wrapper GetObject builds around the returned object.
	/// </summary>
	public virtual unsafe global::Com.Solvitro.Solnezo.Headless.Internal.Helper.JsonConfigBridge? UcpHandler {
		[global::Android.Runtime.Register ("getUcpHandler", "()Lcom/solvitro/solnezo/headless/Internal/Helper/Q;", "GetGetUcpHandlerHandler")]
		get {
			const string __id = "getUcpHandler.()Lcom/solvitro/solnezo/headless/Internal/Helper/Q;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef: the wrapper now owns and later frees the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Internal.Helper.JsonConfigBridge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Neither virtual nor given a handler name (empty third Register argument). Java calls to
	/// getVendorListData therefore never reach managed code, and a C# subclass cannot override it.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	public unsafe global::Org.Json.JSONObject? VendorListData {
		[global::Android.Runtime.Register ("getVendorListData", "()Lorg/json/JSONObject;", "")]
		get {
			const string __id = "getVendorListData.()Lorg/json/JSONObject;";
			try {
				// Non-virtual invocation always runs the Java getVendorListData declared for this
				// class, even on an instance of a Java subclass that overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Obsolete like the VendorListUI property it serves. It caches the delegate for
	/// n_GetVendorListUI in cb_getVendorListUI.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetGetVendorListUIHandler ()
	{
		if (cb_getVendorListUI == null)
			cb_getVendorListUI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetVendorListUI));
		return cb_getVendorListUI;
	}

	[global::System.Obsolete]
	static IntPtr n_GetVendorListUI (IntPtr jnienv, IntPtr native__this)
	{
		// Wraps the Java receiver without taking its reference, then defers to the virtual
		// VendorListUI property.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.VendorListUI);
	}

	/// <summary>
	/// Reads getVendorListUI by virtual dispatch and wraps the returned JSONObject, or returns null
	/// when Java returns null.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	public virtual unsafe global::Org.Json.JSONObject? VendorListUI {
		[global::Android.Runtime.Register ("getVendorListUI", "()Lorg/json/JSONObject;", "GetGetVendorListUIHandler")]
		get {
			const string __id = "getVendorListUI.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Bound to the Java method registered as "a" with this two-argument signature. There is no
	/// handler name and the C# method is not virtual, so Java cannot call a managed override of it.
	/// </summary>
	[global::Android.Runtime.Register ("a", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "")]
	public unsafe void SetupConsentUI (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1)
	{
		// Two Java overloads are registered as "a" (see InitializeSdk). Only the signature part of
		// this id picks which one runs.
		const string __id = "a.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V";
		try {
			// The argument array lives on the stack for this call only. Its length and slot order
			// must match the parameters in the JNI signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null argument is sent as a zero handle, which Java receives as null. The cast only
			// exposes the Handle of the Java object.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : p1.Handle);
			// Non-virtual: the Java implementation declared for this class runs whatever the
			// instance's runtime type.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// KeepAlive keeps the managed wrappers reachable until Java returns, so a finalizer
			// cannot release a handle Java is still using. It sits in finally so it covers the
			// throwing path too.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// The second Java overload registered as "a": three strings, an OTSdkParams object, a boolean
	/// and an IOTCallback, called non-virtually like SetupConsentUI.
	/// </summary>
	[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;ZLcom/solvitro/solnezo/headless/Public/OTCallback;)V", "")]
	public unsafe void InitializeSdk (string? p0, string? p1, string? p2, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams? p3, bool p4, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p5)
	{
		const string __id = "a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;ZLcom/solvitro/solnezo/headless/Public/OTCallback;)V";
		// Each string is copied into a new Java string with a local reference. A null string gives
		// a zero handle, which reaches Java as null.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
		try {
			// Six slots, one per parameter in the signature's order: three strings, params object,
			// boolean, callback.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
			__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The boolean is passed by value as a JNI boolean and needs no reference handling.
			__args [4] = new global::Java.Interop.JniArgumentValue (p4);
			// The callback may be a managed implementation of IOTCallback. The cast reaches the
			// Handle of its Java-side object, or zero when null.
			__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// The local references made by NewString are deleted in finally, so they are freed
			// even if the Java call throws. A zero handle from a null string is passed to
			// DeleteLocalRef like the others.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// Only the object arguments need KeepAlive. The strings were Java copies, already
			// released above.
			global::System.GC.KeepAlive (p3);
			global::System.GC.KeepAlive (p5);
		}
	}

	/// <summary>
	/// Delegate factory for the two-argument addEventListener overload. Its delegate takes the JNI
	/// environment, the receiver and two object handles, and returns nothing.
	/// </summary>
	static Delegate GetAddEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_Handler ()
	{
		if (cb_addEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ == null)
			cb_addEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_));
		return cb_addEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_;
	}

	/// <summary>
	/// Java's entry into a managed override of addEventListener(FragmentActivity, OTEventListener).
	/// It wraps the receiver and both arguments without taking ownership, then calls the virtual C#
	/// method.
	/// </summary>
	static void n_AddEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The arguments are local references owned by the Java call frame, hence DoNotTransfer.
		// Zero handles come through as null.
		var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (native_p1, JniHandleOwnership.DoNotTransfer);
		// Dispatches virtually, so a C# subclass's AddEventListener override receives the call.
		__this.AddEventListener (p0, p1);
	}

	/// <summary>
	/// Sends the activity and listener to Java's addEventListener by virtual dispatch. Either may
	/// be null and is passed as a zero handle.
	/// </summary>
	[global::Android.Runtime.Register ("addEventListener", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/OTEventListener;)V", "GetAddEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_Handler")]
	public virtual unsafe void AddEventListener (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener? p1)
	{
		const string __id = "addEventListener.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/OTEventListener;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : p1.Handle);
			// Virtual invocation, matching the virtual C# method, so overrides on either side are
			// honoured.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Delegate factory for the one-argument addEventListener overload. Its delegate shape differs
	/// from the two-argument one, so each overload has its own cached field.
	/// </summary>
	static Delegate GetAddEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_Handler ()
	{
		if (cb_addEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ == null)
			cb_addEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_));
		return cb_addEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_;
	}

	/// <summary>
	/// Wraps the receiver and the listener from Java, then calls the single-argument virtual
	/// AddEventListener.
	/// </summary>
	static void n_AddEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AddEventListener (p0);
	}

	/// <summary>
	/// Registers a listener with no activity. The JNI signature is what tells it apart from the
	/// two-argument overload.
	/// </summary>
	[global::Android.Runtime.Register ("addEventListener", "(Lcom/solvitro/solnezo/headless/Public/OTEventListener;)V", "GetAddEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_Handler")]
	public virtual unsafe void AddEventListener (global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener? p0)
	{
		const string __id = "addEventListener.(Lcom/solvitro/solnezo/headless/Public/OTEventListener;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null listener goes to Java as a zero handle, and the managed side does no check.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Caches the delegate for n_AppendCustomDataElements_Lorg_json_JSONObject_ on first use.
	/// </summary>
	static Delegate GetAppendCustomDataElements_Lorg_json_JSONObject_Handler ()
	{
		if (cb_appendCustomDataElements_Lorg_json_JSONObject_ == null)
			cb_appendCustomDataElements_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AppendCustomDataElements_Lorg_json_JSONObject_));
		return cb_appendCustomDataElements_Lorg_json_JSONObject_;
	}

	/// <summary>
	/// Called from Java when appendCustomDataElements reaches a managed-backed object. The JSON
	/// argument is wrapped without ownership and passed to the virtual C# method.
	/// </summary>
	static void n_AppendCustomDataElements_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendCustomDataElements (p0);
	}

	/// <summary>
	/// Hands a JSONObject to Java's appendCustomDataElements. The Java object behind the wrapper is
	/// passed by reference, not copied.
	/// </summary>
	[global::Android.Runtime.Register ("appendCustomDataElements", "(Lorg/json/JSONObject;)V", "GetAppendCustomDataElements_Lorg_json_JSONObject_Handler")]
	public virtual unsafe void AppendCustomDataElements (global::Org.Json.JSONObject? p0)
	{
		const string __id = "appendCustomDataElements.(Lorg/json/JSONObject;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The wrapper's Handle goes to Java directly, so any changes Java makes to the object
			// are visible through p0 afterwards.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Creates and caches the delegate for n_CallSetupUI, whose shape is receiver, object, int,
	/// object, returning nothing.
	/// </summary>
	static Delegate GetCallSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler ()
	{
		if (cb_callSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ == null)
			cb_callSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIL_V (n_CallSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_));
		return cb_callSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
	}

	/// <summary>
	/// The int parameter arrives as a plain value and is forwarded unchanged. Only the two object
	/// handles need wrapping.
	/// </summary>
	static void n_CallSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p2 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration> (native_p2, JniHandleOwnership.DoNotTransfer);
		// Virtual call, so a managed override of CallSetupUI handles Java-originated calls.
		__this.CallSetupUI (p0, p1, p2);
	}

	/// <summary>
	/// p1 is an int restricted by IntDef to the UIType constants Banner and PreferenceCenter.
	/// Nothing here checks it, and whatever number is given reaches Java.
	/// </summary>
	[global::Android.Runtime.Register ("callSetupUI", "(Landroidx/fragment/app/FragmentActivity;ILcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "GetCallSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler")]
	public virtual unsafe void CallSetupUI (global::AndroidX.Fragment.App.FragmentActivity? p0, [global::Android.Runtime.IntDefAttribute (Type = "Com.Solvitro.Solnezo.Headless.UI.UIType", Fields = new []{ "Banner","PreferenceCenter" })] int p1, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p2)
	{
		const string __id = "callSetupUI.(Landroidx/fragment/app/FragmentActivity;ILcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The int is passed by value in the middle slot, between the activity and
			// configuration handles, following the signature order.
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : p2.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Only the object arguments are kept alive. The int needs no such care.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
		}
	}

	/// <summary>
	/// Lazily builds and caches the delegate for n_CallShowConsentPreferencesUI.
	/// </summary>
	static Delegate GetCallShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler ()
	{
		if (cb_callShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ == null)
			cb_callShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_CallShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_));
		return cb_callShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
	}

	/// <summary>
	/// Wraps the Java receiver, activity and configuration without taking their references, then
	/// calls the virtual managed method.
	/// </summary>
	static void n_CallShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.CallShowConsentPreferencesUI (p0, p1);
	}

	/// <summary>
	/// Calls Java's callShowConsentPreferencesUI with an activity and configuration by virtual
	/// dispatch. Null arguments become zero handles.
	/// </summary>
	[global::Android.Runtime.Register ("callShowConsentPreferencesUI", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "GetCallShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler")]
	public virtual unsafe void CallShowConsentPreferencesUI (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1)
	{
		const string __id = "callShowConsentPreferencesUI.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : p1.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Lazily builds and caches the delegate for n_CallShowPreferenceCenterUI.
	/// </summary>
	static Delegate GetCallShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler ()
	{
		if (cb_callShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ == null)
			cb_callShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_CallShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_));
		return cb_callShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
	}

	/// <summary>
	/// Java's route into a managed override of callShowPreferenceCenterUI, built the same way as
	/// the other two-object callbacks.
	/// </summary>
	static void n_CallShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.CallShowPreferenceCenterUI (p0, p1);
	}

	/// <summary>
	/// Calls Java's callShowPreferenceCenterUI by virtual dispatch, with the same argument handling
	/// as CallShowConsentPreferencesUI.
	/// </summary>
	[global::Android.Runtime.Register ("callShowPreferenceCenterUI", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "GetCallShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler")]
	public virtual unsafe void CallShowPreferenceCenterUI (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1)
	{
		const string __id = "callShowPreferenceCenterUI.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : p1.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Caches the delegate for the no-argument n_ClearOTSDKConfigurationData callback.
	/// </summary>
	static Delegate GetClearOTSDKConfigurationDataHandler ()
	{
		if (cb_clearOTSDKConfigurationData == null)
			cb_clearOTSDKConfigurationData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ClearOTSDKConfigurationData));
		return cb_clearOTSDKConfigurationData;
	}

	/// <summary>
	/// Needs only the receiver: wraps it without ownership and calls the virtual clear method.
	/// </summary>
	static void n_ClearOTSDKConfigurationData (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ClearOTSDKConfigurationData ();
	}

	/// <summary>
	/// Calls Java's clearOTSDKConfigurationData. It takes no arguments, so nothing needs to be kept
	/// alive after the call.
	/// </summary>
	[global::Android.Runtime.Register ("clearOTSDKConfigurationData", "()V", "GetClearOTSDKConfigurationDataHandler")]
	public virtual unsafe void ClearOTSDKConfigurationData ()
	{
		const string __id = "clearOTSDKConfigurationData.()V";
		try {
			// Null stands for an empty argument list.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Returns the cached delegate for n_ClearOTSDKData, creating it on the first request like the
	/// other handler factories.
	/// </summary>
	static Delegate GetClearOTSDKDataHandler ()
	{
		if (cb_clearOTSDKData == null)
			cb_clearOTSDKData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ClearOTSDKData));
		return cb_clearOTSDKData;
	}
}
