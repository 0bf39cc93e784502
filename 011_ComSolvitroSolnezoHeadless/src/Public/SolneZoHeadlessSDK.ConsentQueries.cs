/*
 * Exposes a Java consent SDK class to .NET through JNI. Each public method converts its arguments
 * to JNI values, packs them into a stack-allocated JniArgumentValue array, and calls the Java
 * method through _members using a "name.signature" key. It then frees any local references it
 * created. The static n_ methods run the other way: when Java calls a method that a managed
 * subclass overrides, they find the managed peer for the native handle, convert the arguments back
 * to .NET values and invoke the virtual member. The Get...Handler methods build those n_ delegates
 * once and cache them in cb_ fields, and each Register attribute ties a public method to its Java
 * name, JNI signature and handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']"
	public partial class SolneZoHeadlessSDK : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Java reaches this when clearOTSDKData runs on an object whose managed peer overrides
		/// ClearOTSDKData. DoNotTransfer leaves ownership of the incoming handle with the Java
		/// caller, and the null-forgiving operator assumes a managed peer exists for that handle.
		/// </summary>
		static void n_ClearOTSDKData (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so the managed subclass's override runs, not the Java body.
			__this.ClearOTSDKData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='clearOTSDKData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearOTSDKData", "()V", "GetClearOTSDKDataHandler")]
		public virtual unsafe void ClearOTSDKData ()
		{
			try {
				// The argument pointer is null because the Java method takes no parameters. The
				// "name.signature" key picks the Java method and caches its method ID after the
				// first lookup. When the runtime type is a managed subclass, this call targets the
				// Java implementation non-virtually, so an override that calls base does not loop
				// back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearOTSDKData.()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetDeleteProfile_Ljava_lang_String_Handler ()
		{
			// Creates the marshaling delegate on the first request and returns the cached one
			// after that. CreateDelegate wraps the n_ method so that managed exceptions are dealt
			// with before control returns to Java. The delegate type fixes the native shape: the
			// env and this pointers, one reference argument and a boolean result, matching
			// (Ljava/lang/String;)Z.
			if (cb_deleteProfile_Ljava_lang_String_ == null)
				cb_deleteProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteProfile_Ljava_lang_String_);
			return cb_deleteProfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Obsolete is applied here to match the deprecated DeleteProfile(string) that this method
		/// forwards to.
		/// </summary>
		[global::System.Obsolete]
		static bool n_DeleteProfile_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string handle into a .NET string. A null handle yields null, which
			// is passed on to the override unchanged.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's bool is returned to Java as the jboolean result of deleteProfile.
			bool __ret = __this.DeleteProfile (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='deleteProfile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("deleteProfile", "(Ljava/lang/String;)Z", "GetDeleteProfile_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteProfile (string? p0)
		{
			// Creates a local reference to a new java.lang.String; a null p0 gives IntPtr.Zero, so
			// Java receives null. This happens before the try, so the finally block only deletes a
			// reference that was actually created.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc keeps the argument block off the managed heap. Its length must equal
				// the number of parameters in the signature string, here one.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// If the call raises a Java exception, it propagates as a managed exception, and
				// the finally block still runs.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteProfile.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// Each JNI frame can hold only a limited number of local references. Deleting this
				// one here stops repeated calls from a long-lived native frame from filling that
				// table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy caching, with a delegate shape for two reference arguments and no
		/// result. This delegate serves only the two-argument deleteProfile signature, which has
		/// its own cache field.
		/// </summary>
		static Delegate GetDeleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			if (cb_deleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ == null)
				cb_deleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DeleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_);
			return cb_deleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		/// <summary>
		/// Java reaches this for the callback overload. It resolves both the SDK peer and the
		/// callback peer before invoking the managed override.
		/// </summary>
		static void n_DeleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the callback handle as a managed IOTCallback peer. A null handle still gives
			// null, despite the null-forgiving operator.
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteProfile (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='deleteProfile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solvitro.solnezo.headless.Public.OTCallback']]"
		[global::Android.Runtime.Register ("deleteProfile", "(Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetDeleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void DeleteProfile (string? p0, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null callback is sent as a null reference. Otherwise the peer's existing Java
				// handle is passed as is, so there is no new local reference to free for p1.
				__args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteProfile.(Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", this, __args);
			} finally {
				// Only the string reference was created by this method, so it is the only one
				// deleted; the callback handle still belongs to its peer.
				JNIEnv.DeleteLocalRef (native_p0);
				// KeepAlive keeps p1's managed peer reachable until the Java call has returned.
				// Its handle stored in __args therefore stays valid while Java is using it.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for dismissUI(FragmentActivity). The delegate shape has one
		/// reference argument and no result, matching (Landroidx/fragment/app/FragmentActivity;)V.
		/// </summary>
		static Delegate GetDismissUI_Landroidx_fragment_app_FragmentActivity_Handler ()
		{
			if (cb_dismissUI_Landroidx_fragment_app_FragmentActivity_ == null)
				cb_dismissUI_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DismissUI_Landroidx_fragment_app_FragmentActivity_);
			return cb_dismissUI_Landroidx_fragment_app_FragmentActivity_;
		}

		/// <summary>
		/// Java reaches this when dismissUI runs on an instance whose managed peer overrides
		/// DismissUI.
		/// </summary>
		static void n_DismissUI_Landroidx_fragment_app_FragmentActivity_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the activity handle to its managed wrapper, creating one if none is
			// registered yet. The handle itself stays owned by Java because of DoNotTransfer.
			global::AndroidX.Fragment.App.FragmentActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DismissUI (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='dismissUI' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
		[global::Android.Runtime.Register ("dismissUI", "(Landroidx/fragment/app/FragmentActivity;)V", "GetDismissUI_Landroidx_fragment_app_FragmentActivity_Handler")]
		public virtual unsafe void DismissUI (global::AndroidX.Fragment.App.FragmentActivity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity is sent as a null reference; otherwise the wrapper's own handle
				// is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("dismissUI.(Landroidx/fragment/app/FragmentActivity;)V", this, __args);
			} finally {
				// No string was converted, so keeping the activity wrapper reachable until the
				// call returns is the only cleanup needed.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='enableCMPFlow' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("enableCMPFlow", "(Z)V", "")]
		public static unsafe void EnableCMPFlow (bool p0)
		{
			// Static methods go through StaticMethods with no instance. Their Register entry has
			// an empty handler name, because Java cannot dispatch a static call to a managed
			// override.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a JNI boolean, matching the (Z)V signature.
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod ("enableCMPFlow.(Z)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='enableOTSDKLog' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("enableOTSDKLog", "(I)V", "")]
		public static unsafe void EnableOTSDKLog (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed to Java unchanged as a 32-bit JNI int, matching (I)V, and no
				// range check is made on this side.
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod ("enableOTSDKLog.(I)V", __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the single-argument getConsentStatusForGroupId. The delegate
		/// shape has one reference argument and an int result, matching (Ljava/lang/String;)I.
		/// </summary>
		static Delegate GetGetConsentStatusForGroupId_Ljava_lang_String_Handler ()
		{
			if (cb_getConsentStatusForGroupId_Ljava_lang_String_ == null)
				cb_getConsentStatusForGroupId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetConsentStatusForGroupId_Ljava_lang_String_);
			return cb_getConsentStatusForGroupId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this when the one-string overload runs on an instance whose managed peer
		/// overrides it.
		/// </summary>
		static int n_GetConsentStatusForGroupId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's int is returned to Java as the jint result without any conversion.
			int __ret = __this.GetConsentStatusForGroupId (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getConsentStatusForGroupId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getConsentStatusForGroupId", "(Ljava/lang/String;)I", "GetGetConsentStatusForGroupId_Ljava_lang_String_Handler")]
		public virtual unsafe int GetConsentStatusForGroupId (string? p0)
		{
			// The string becomes a local reference, or IntPtr.Zero for null, and is freed in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The int comes back directly from the JNI call, and no managed object is created
				// for it.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getConsentStatusForGroupId.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The two-string overload needs its own connector and cache field, because each Register
		/// entry and each delegate belong to exactly one JNI signature.
		/// </summary>
		static Delegate GetGetConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_);
			return cb_getConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both string handles in parameter order before calling the two-argument
		/// override.
		/// </summary>
		static int n_GetConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetConsentStatusForGroupId (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getConsentStatusForGroupId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getConsentStatusForGroupId", "(Ljava/lang/String;Ljava/lang/String;)I", "GetGetConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe int GetConsentStatusForGroupId (string? p0, string? p1)
		{
			// Both strings are converted before the try block, in parameter order, and each is
			// deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Overloads share the Java method name and differ only in the signature part of
				// the key, which picks the Java overload. For example,
				// GetConsentStatusForGroupId("a", "b") fills __args[0] and __args[1] with two
				// string references, calls the (String, String) overload, and then deletes both
				// references.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getConsentStatusForGroupId.(Ljava/lang/String;Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for getConsentStatusForSDKId. It has the same one-string,
		/// int-returning shape as the single-argument group lookup.
		/// </summary>
		static Delegate GetGetConsentStatusForSDKId_Ljava_lang_String_Handler ()
		{
			if (cb_getConsentStatusForSDKId_Ljava_lang_String_ == null)
				cb_getConsentStatusForSDKId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetConsentStatusForSDKId_Ljava_lang_String_);
			return cb_getConsentStatusForSDKId_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the peer, converts the string, and returns the override's int to Java.
		/// </summary>
		static int n_GetConsentStatusForSDKId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetConsentStatusForSDKId (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getConsentStatusForSDKId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getConsentStatusForSDKId", "(Ljava/lang/String;)I", "GetGetConsentStatusForSDKId_Ljava_lang_String_Handler")]
		public virtual unsafe int GetConsentStatusForSDKId (string? p0)
		{
			// A null p0 becomes IntPtr.Zero, so Java receives a null string rather than an empty
			// one.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getConsentStatusForSDKId.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for getPurposeConsentLocal, which has a one-string, int-result
		/// delegate shape.
		/// </summary>
		static Delegate GetGetPurposeConsentLocal_Ljava_lang_String_Handler ()
		{
			if (cb_getPurposeConsentLocal_Ljava_lang_String_ == null)
				cb_getPurposeConsentLocal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetPurposeConsentLocal_Ljava_lang_String_);
			return cb_getPurposeConsentLocal_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this when getPurposeConsentLocal runs on an instance whose managed peer
		/// overrides it.
		/// </summary>
		static int n_GetPurposeConsentLocal_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPurposeConsentLocal (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getPurposeConsentLocal' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPurposeConsentLocal", "(Ljava/lang/String;)I", "GetGetPurposeConsentLocal_Ljava_lang_String_Handler")]
		public virtual unsafe int GetPurposeConsentLocal (string? p0)
		{
			// The string reference exists only for the duration of this call and is released in
			// the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPurposeConsentLocal.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for getPurposeLegitInterestLocal, which has the same one-string,
		/// int-result shape.
		/// </summary>
		static Delegate GetGetPurposeLegitInterestLocal_Ljava_lang_String_Handler ()
		{
			if (cb_getPurposeLegitInterestLocal_Ljava_lang_String_ == null)
				cb_getPurposeLegitInterestLocal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetPurposeLegitInterestLocal_Ljava_lang_String_);
			return cb_getPurposeLegitInterestLocal_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument and forwards it to the managed override, returning its int
		/// to Java.
		/// </summary>
		static int n_GetPurposeLegitInterestLocal_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPurposeLegitInterestLocal (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getPurposeLegitInterestLocal' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPurposeLegitInterestLocal", "(Ljava/lang/String;)I", "GetGetPurposeLegitInterestLocal_Ljava_lang_String_Handler")]
		public virtual unsafe int GetPurposeLegitInterestLocal (string? p0)
		{
			// Follows the same string lifetime pattern: the reference is created before the try
			// and deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPurposeLegitInterestLocal.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the one-argument getUCPurposeConsent. Each of the three
		/// overloads keeps its own cached delegate.
		/// </summary>
		static Delegate GetGetUCPurposeConsent_Ljava_lang_String_Handler ()
		{
			if (cb_getUCPurposeConsent_Ljava_lang_String_ == null)
				cb_getUCPurposeConsent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetUCPurposeConsent_Ljava_lang_String_);
			return cb_getUCPurposeConsent_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this for the one-string overload of getUCPurposeConsent.
		/// </summary>
		static int n_GetUCPurposeConsent_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetUCPurposeConsent (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getUCPurposeConsent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getUCPurposeConsent", "(Ljava/lang/String;)I", "GetGetUCPurposeConsent_Ljava_lang_String_Handler")]
		public virtual unsafe int GetUCPurposeConsent (string? p0)
		{
			// The single string is converted and released in the same way as in the other
			// one-argument lookups.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUCPurposeConsent.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the two-string getUCPurposeConsent overload, whose delegate
		/// shape has two reference arguments and an int result.
		/// </summary>
		static Delegate GetGetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_);
			return cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both string handles, in order, before calling the two-argument override.
		/// </summary>
		static int n_GetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetUCPurposeConsent (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getUCPurposeConsent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getUCPurposeConsent", "(Ljava/lang/String;Ljava/lang/String;)I", "GetGetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe int GetUCPurposeConsent (string? p0, string? p1)
		{
			// Two local references are created here, and both are deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUCPurposeConsent.(Ljava/lang/String;Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the three-string getUCPurposeConsent overload, whose delegate
		/// shape has three reference arguments and an int result.
		/// </summary>
		static Delegate GetGetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_I) n_GetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts all three string handles, in parameter order, before invoking the
		/// three-argument override.
		/// </summary>
		static int n_GetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetUCPurposeConsent (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getUCPurposeConsent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getUCPurposeConsent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", "GetGetUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe int GetUCPurposeConsent (string? p0, string? p1, string? p2)
		{
			// Three string references are created before the try block, one per parameter, and
			// each is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The array length of three must match the three parameters in the signature key
				// below, or the Java method would read beyond the arguments supplied.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The signature part of the key selects the three-argument Java overload among the
				// methods named getUCPurposeConsent.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUCPurposeConsent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for getVendorCount, which has a one-string, int-result delegate
		/// shape.
		/// </summary>
		static Delegate GetGetVendorCount_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorCount_Ljava_lang_String_ == null)
				cb_getVendorCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetVendorCount_Ljava_lang_String_);
			return cb_getVendorCount_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this when getVendorCount runs on an instance whose managed peer overrides
		/// it.
		/// </summary>
		static int n_GetVendorCount_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetVendorCount (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getVendorCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getVendorCount", "(Ljava/lang/String;)I", "GetGetVendorCount_Ljava_lang_String_Handler")]
		public virtual unsafe int GetVendorCount (string? p0)
		{
			// The string argument is converted to a local reference and deleted once the call
			// returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getVendorCount.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the deprecated getVendorDetails(int). The delegate shape has
		/// one int argument and a reference result.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetVendorDetails_IHandler ()
		{
			if (cb_getVendorDetails_I == null)
				cb_getVendorDetails_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetVendorDetails_I);
			return cb_getVendorDetails_I;
		}

		/// <summary>
		/// The int argument arrives as a plain value, so only the peer needs to be resolved from a
		/// handle.
		/// </summary>
		[global::System.Obsolete]
		static IntPtr n_GetVendorDetails_I (nint jnienv, nint native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference that Java receives as the return
			// value. A null JSONObject becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.GetVendorDetails (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getVendorDetails' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("getVendorDetails", "(I)Lorg/json/JSONObject;", "GetGetVendorDetails_IHandler")]
		public virtual unsafe global::Org.Json.JSONObject? GetVendorDetails (int p0)
		{
			// There is no reference argument to free; the returned object reference is handed over
			// to GetObject instead.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// InvokeVirtualObjectMethod returns a reference to the JSONObject created in Java,
				// which is a local reference owned by this method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getVendorDetails.(I)Lorg/json/JSONObject;", this, __args);
				// TransferLocalRef makes GetObject take over the returned local reference and
				// release it, so no DeleteLocalRef is needed for the result. A null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the connector for the deprecated getVendorDetails(String, int), which has a
		/// reference argument, an int argument and a reference result.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetVendorDetails_Ljava_lang_String_IHandler ()
		{
			if (cb_getVendorDetails_Ljava_lang_String_I == null)
				cb_getVendorDetails_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetVendorDetails_Ljava_lang_String_I);
			return cb_getVendorDetails_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the mode string but passes the int through unchanged, in the order the Java
		/// signature requires.
		/// </summary>
		[global::System.Obsolete]
		static IntPtr n_GetVendorDetails_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The JSONObject returned by the override is turned into a new local reference for
			// Java, or IntPtr.Zero for null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetVendorDetails (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='getVendorDetails' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("getVendorDetails", "(Ljava/lang/String;I)Lorg/json/JSONObject;", "GetGetVendorDetails_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Org.Json.JSONObject? GetVendorDetails ([global::Android.Runtime.StringDefAttribute (Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields=new string[] { "Google", "Iab", "General" })] string? p0, int p1)
		{
			// StringDefAttribute marks p0 as expected to be one of the OTVendorListMode constants
			// named Google, Iab or General. Nothing in this method checks that, and the string is
			// sent as is.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int goes into the second slot, after the string reference, matching
				// (Ljava/lang/String;I).
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getVendorDetails.(Ljava/lang/String;I)Lorg/json/JSONObject;", this, __args);
				// Ownership of the returned local reference passes to GetObject, while the string
				// argument reference is still deleted in the finally block.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate for a two-string getVendorDetails overload in its own field, using a
		/// shape with two reference arguments and a reference result.
		/// </summary>
		static Delegate GetGetVendorDetails_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorDetails_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getVendorDetails_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetVendorDetails_Ljava_lang_String_Ljava_lang_String_);
			return cb_getVendorDetails_Ljava_lang_String_Ljava_lang_String_;
		}
#pragma warning restore 0169
	}
}
