/*
 * Exposes consent-update and profile-switch methods of a Java SDK object to C#, each one packing
 * its arguments into a stack-allocated JNI argument array and invoking the matching Java instance
 * method through the class's _members table. Calls run in two directions: a public virtual wrapper
 * goes from C# into Java, while each n_ method is the entry Java uses to reach a C# override,
 * turning raw handles back into managed objects and calling that same virtual wrapper. Each
 * Get…Handler method builds its n_ delegate once and caches it in a static cb_ field, and its name
 * is the third argument of the Register attribute that links it to the Java method. Strings become
 * JNI local references that are deleted in finally blocks, and object arguments are kept reachable
 * with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public {
	public partial class SolneZoHeadlessSDK : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='switchUserProfile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("switchUserProfile", "(Ljava/lang/String;)Z", "GetSwitchUserProfile_Ljava_lang_String_Handler")]
		[Obsolete ("deprecated")]
		public unsafe virtual bool SwitchUserProfile (string? p0)
		{
			// The Java string is a JNI local reference owned by this call; it is created before
			// the try so the finally block only deletes a handle that already exists.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One slot per Java parameter; stackalloc places the array in this stack frame, so
				// it is valid only until the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key joins the Java name with its JNI descriptor: (Ljava/lang/String;)Z reads
				// as one String parameter returning a boolean, which is why the boolean-returning
				// invoke variant is used here.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("switchUserProfile.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// Runs even when the Java method throws, so repeated calls do not pile up local
				// references in the thread's reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns the delegate Java invokes when the two-argument switchUserProfile is dispatched
		/// to a C# override; the null check builds it on the first request, and every later request
		/// reuses the cached instance.
		/// </summary>
		static Delegate GetSwitchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			// The cast must match the n_ method's parameter list, here four IntPtr values and no
			// return value, or the method group conversion fails to compile.
			if (cb_switchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ == null)
				cb_switchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SwitchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_);
			return cb_switchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this always come first, followed by one raw
		/// handle per Java argument, here the string and the callback.
		/// </summary>
		static void n_SwitchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, so the managed wrapper
			// found or created here does not delete it.
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The callback handle is mapped to the IOTCallback interface; the trailing ! only
			// silences the nullable warning and performs no null check.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Calls through the virtual method, so a C# subclass override of SwitchUserProfile
			// receives the converted arguments.
			__this.SwitchUserProfile (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='switchUserProfile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solvitro.solnezo.headless.Public.OTCallback']]"
		[Register ("switchUserProfile", "(Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetSwitchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public unsafe virtual void SwitchUserProfile (string? p0, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p1)
		{
			// Only the string needs a fresh local reference; the callback already has a Java peer
			// whose Handle can be passed directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null callback is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the peer's existing handle is passed without creating a new reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The descriptor ends in V, so the void invoke variant is used and nothing comes
				// back to the caller.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("switchUserProfile.(Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", this, __args);
			} finally {
				// Only native_p0 is deleted here; the callback's handle belongs to its peer object
				// and stays valid for that object.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1 reachable until after the Java call, so the garbage collector cannot
				// finalize its peer and invalidate the Handle while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for updateAllSDKConsentStatus; the
		/// _JniMarshal_PPLZ_V shape fits an n_ method taking two pointers, one object handle and a
		/// bool.
		/// </summary>
		static Delegate GetUpdateAllSDKConsentStatus_Lorg_json_JSONArray_ZHandler ()
		{
			if (cb_updateAllSDKConsentStatus_Lorg_json_JSONArray_Z == null)
				cb_updateAllSDKConsentStatus_Lorg_json_JSONArray_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdateAllSDKConsentStatus_Lorg_json_JSONArray_Z);
			return cb_updateAllSDKConsentStatus_Lorg_json_JSONArray_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled as a C# bool, so only the array handle needs
		/// converting.
		/// </summary>
		static void n_UpdateAllSDKConsentStatus_Lorg_json_JSONArray_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java array handle as an Org.Json.JSONArray without taking ownership of the
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllSDKConsentStatus (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateAllSDKConsentStatus' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='boolean']]"
		[Register ("updateAllSDKConsentStatus", "(Lorg/json/JSONArray;Z)V", "GetUpdateAllSDKConsentStatus_Lorg_json_JSONArray_ZHandler")]
		public unsafe virtual void UpdateAllSDKConsentStatus (global::Org.Json.JSONArray? p0, bool p1)
		{
			// No string arguments are present, so nothing is allocated before the try and nothing
			// needs deleting afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null array is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAllSDKConsentStatus.(Lorg/json/JSONArray;Z)V", this, __args);
			} finally {
				// As with the callback above, p0 stays reachable until Java returns so its Handle
				// cannot be released mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the callback for the one-boolean overload whose descriptor is (Z)V; the delegate
		/// shape has only the two pointers and the bool.
		/// </summary>
		static Delegate GetUpdateAllVendorsConsentLocal_ZHandler ()
		{
			if (cb_updateAllVendorsConsentLocal_Z == null)
				cb_updateAllVendorsConsentLocal_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UpdateAllVendorsConsentLocal_Z);
			return cb_updateAllVendorsConsentLocal_Z;
		}

		/// <summary>
		/// Apart from jnienv and the instance handle, nothing here needs converting, because the
		/// single argument is a plain bool.
		/// </summary>
		static void n_UpdateAllVendorsConsentLocal_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllVendorsConsentLocal (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateAllVendorsConsentLocal' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateAllVendorsConsentLocal", "(Z)V", "GetUpdateAllVendorsConsentLocal_ZHandler")]
		public unsafe virtual void UpdateAllVendorsConsentLocal (bool p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is stored by value in the only slot; no JNI reference is created for
				// it.
				__args [0] = new JniArgumentValue (p0);
				// The descriptor (Z)V selects the one-boolean overload rather than the
				// string-and-boolean ones that share this Java name.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAllVendorsConsentLocal.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The cast reuses _JniMarshal_PPLZ_V, the same shape as the updateAllSDKConsentStatus
		/// callback, because both Java methods take one object and one boolean.
		/// </summary>
		static Delegate GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateAllVendorsConsentLocal_Ljava_lang_String_Z == null)
				cb_updateAllVendorsConsentLocal_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdateAllVendorsConsentLocal_Ljava_lang_String_Z);
			return cb_updateAllVendorsConsentLocal_Ljava_lang_String_Z;
		}

		static void n_UpdateAllVendorsConsentLocal_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; the Java reference itself stays owned
			// by the caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllVendorsConsentLocal (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateAllVendorsConsentLocal' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updateAllVendorsConsentLocal", "(Ljava/lang/String;Z)V", "GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateAllVendorsConsentLocal ([global::Android.Runtime.StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new [] {  "Google", "Iab", "General" })]
string p0, bool p1)
		{
			// The StringDef attribute names the OTVendorListMode constants Google, Iab and General
			// as the intended values for p0; the wrapper itself passes whatever string it is given
			// without checking.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The overload is picked by descriptor, (Ljava/lang/String;Z)V, so the
				// string-plus-boolean Java method runs even though three Java methods share this
				// name.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAllVendorsConsentLocal.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for the string-and-two-booleans overload; its _JniMarshal_PPLZZ_V
		/// shape adds a second bool to the previous one.
		/// </summary>
		static Delegate GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZZHandler ()
		{
			if (cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ == null)
				cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_V) n_UpdateAllVendorsConsentLocal_Ljava_lang_String_ZZ);
			return cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ;
		}

		/// <summary>
		/// The two booleans arrive in Java parameter order, so p1 and p2 must be forwarded in that
		/// order.
		/// </summary>
		static void n_UpdateAllVendorsConsentLocal_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllVendorsConsentLocal (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateAllVendorsConsentLocal' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("updateAllVendorsConsentLocal", "(Ljava/lang/String;ZZ)V", "GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZZHandler")]
		public unsafe virtual void UpdateAllVendorsConsentLocal ([global::Android.Runtime.StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new [] {  "Google", "Iab", "General" })]
string p0, bool p1, bool p2)
		{
			// Same vendor list mode constants apply to p0 here; the reference is deleted in the
			// finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Slot order must follow (Ljava/lang/String;ZZ)V exactly: index 0 the string,
				// index 1 and 2 the two booleans; swapping them would silently swap their meanings
				// in Java.
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAllVendorsConsentLocal.(Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for updatePurposeConsent taking a string and one boolean.
		/// </summary>
		static Delegate GetUpdatePurposeConsent_Ljava_lang_String_ZHandler ()
		{
			if (cb_updatePurposeConsent_Ljava_lang_String_Z == null)
				cb_updatePurposeConsent_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdatePurposeConsent_Ljava_lang_String_Z);
			return cb_updatePurposeConsent_Ljava_lang_String_Z;
		}

		static void n_UpdatePurposeConsent_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The purpose identifier string is copied out of Java before the override is invoked.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePurposeConsent (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updatePurposeConsent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updatePurposeConsent", "(Ljava/lang/String;Z)V", "GetUpdatePurposeConsent_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdatePurposeConsent (string? p0, bool p1)
		{
			// Creates the local reference for the string argument; it lives until the finally
			// block deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// With two slots filled, Java receives the string at index 0 and the flag at index
				// 1, matching (Ljava/lang/String;Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePurposeConsent.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for the three-parameter updatePurposeConsent overload, shape
		/// _JniMarshal_PPLZZ_V like the matching vendor-consent one.
		/// </summary>
		static Delegate GetUpdatePurposeConsent_Ljava_lang_String_ZZHandler ()
		{
			if (cb_updatePurposeConsent_Ljava_lang_String_ZZ == null)
				cb_updatePurposeConsent_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_V) n_UpdatePurposeConsent_Ljava_lang_String_ZZ);
			return cb_updatePurposeConsent_Ljava_lang_String_ZZ;
		}

		static void n_UpdatePurposeConsent_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the three-argument virtual, so an override of that exact overload
			// receives both flags.
			__this.UpdatePurposeConsent (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updatePurposeConsent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("updatePurposeConsent", "(Ljava/lang/String;ZZ)V", "GetUpdatePurposeConsent_Ljava_lang_String_ZZHandler")]
		public unsafe virtual void UpdatePurposeConsent (string? p0, bool p1, bool p2)
		{
			// One string reference is needed; the two booleans are passed by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The descriptor (Ljava/lang/String;ZZ)V distinguishes this call from the
				// two-argument one that shares the name.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePurposeConsent.(Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for updatePurposeLegitInterest, which has the same
		/// string-and-boolean shape as updatePurposeConsent.
		/// </summary>
		static Delegate GetUpdatePurposeLegitInterest_Ljava_lang_String_ZHandler ()
		{
			if (cb_updatePurposeLegitInterest_Ljava_lang_String_Z == null)
				cb_updatePurposeLegitInterest_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdatePurposeLegitInterest_Ljava_lang_String_Z);
			return cb_updatePurposeLegitInterest_Ljava_lang_String_Z;
		}

		static void n_UpdatePurposeLegitInterest_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual wrapper so a C# subclass override runs with the converted
			// string.
			__this.UpdatePurposeLegitInterest (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updatePurposeLegitInterest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updatePurposeLegitInterest", "(Ljava/lang/String;Z)V", "GetUpdatePurposeLegitInterest_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdatePurposeLegitInterest (string? p0, bool p1)
		{
			// The local reference is released in the finally block whether or not the Java method
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Same two-slot layout as updatePurposeConsent; only the Java method name in the
				// key differs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePurposeLegitInterest.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for updateSDKConsentStatus taking a string and a boolean.
		/// </summary>
		static Delegate GetUpdateSDKConsentStatus_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateSDKConsentStatus_Ljava_lang_String_Z == null)
				cb_updateSDKConsentStatus_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdateSDKConsentStatus_Ljava_lang_String_Z);
			return cb_updateSDKConsentStatus_Ljava_lang_String_Z;
		}

		static void n_UpdateSDKConsentStatus_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Converted arguments are forwarded in Java order: the string first, then the flag.
			__this.UpdateSDKConsentStatus (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateSDKConsentStatus' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updateSDKConsentStatus", "(Ljava/lang/String;Z)V", "GetUpdateSDKConsentStatus_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateSDKConsentStatus (string? p0, bool p1)
		{
			// Creates a local reference for p0 that the finally block frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Key "updateSDKConsentStatus.(Ljava/lang/String;Z)V" selects the single Java
				// method with that name and descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateSDKConsentStatus.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for the one-string updateUCPurposeConsent overload.
		/// </summary>
		static Delegate GetUpdateUCPurposeConsent_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateUCPurposeConsent_Ljava_lang_String_Z == null)
				cb_updateUCPurposeConsent_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdateUCPurposeConsent_Ljava_lang_String_Z);
			return cb_updateUCPurposeConsent_Ljava_lang_String_Z;
		}

		static void n_UpdateUCPurposeConsent_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the two-argument virtual, one of three UpdateUCPurposeConsent
			// overloads that differ by string count.
			__this.UpdateUCPurposeConsent (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateUCPurposeConsent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updateUCPurposeConsent", "(Ljava/lang/String;Z)V", "GetUpdateUCPurposeConsent_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateUCPurposeConsent (string? p0, bool p1)
		{
			// The single string becomes one local reference released below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Java picks this overload by its one-string descriptor; the other two have two
				// and three leading strings.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateUCPurposeConsent.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for the two-string overload; _JniMarshal_PPLLZ_V has two object
		/// handles before the bool.
		/// </summary>
		static Delegate GetUpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z;
		}

		static void n_UpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Each string handle is converted separately; both stay owned by the Java caller.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateUCPurposeConsent (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateUCPurposeConsent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("updateUCPurposeConsent", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetUpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateUCPurposeConsent (string? p0, string? p1, bool p2)
		{
			// Both strings get their own local references before the try; the finally block
			// deletes both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// Four L…;/Z tokens would mean four slots; here
				// (Ljava/lang/String;Ljava/lang/String;Z)V has two strings and a boolean, so
				// exactly three slots are filled.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateUCPurposeConsent.(Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The second reference is deleted as well; each NewString needs its own
				// DeleteLocalRef.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Caches the callback for the three-string overload; its delegate shape
		/// _JniMarshal_PPLLLZ_V carries three object handles and one bool.
		/// </summary>
		static Delegate GetUpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_UpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}

		static void n_UpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// All three converted strings and the flag are forwarded in Java parameter order to
			// the four-argument virtual.
			__this.UpdateUCPurposeConsent (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateUCPurposeConsent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("updateUCPurposeConsent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "GetUpdateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateUCPurposeConsent (string? p0, string? p1, string? p2, bool p3)
		{
			// Three local references are created, one per string, and all three are deleted in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// Counting the descriptor: three Ljava/lang/String; entries plus Z give four
				// parameters, which matches stackalloc [4] and slots 0 to 3.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateUCPurposeConsent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Deleting the last reference leaves none of this call's strings in the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The handler is marked obsolete because it references the obsolete n_ method; C# gives no
		/// obsolete warning when the using member is itself obsolete.
		/// </summary>
		[Obsolete]
		static Delegate GetUpdateVendorConsent_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateVendorConsent_Ljava_lang_String_Z == null)
				cb_updateVendorConsent_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_UpdateVendorConsent_Ljava_lang_String_Z);
			return cb_updateVendorConsent_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Marked obsolete for the same reason, since it calls the deprecated two-argument
		/// UpdateVendorConsent.
		/// </summary>
		[Obsolete]
		static void n_UpdateVendorConsent_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorConsent (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateVendorConsent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("updateVendorConsent", "(Ljava/lang/String;Z)V", "GetUpdateVendorConsent_Ljava_lang_String_ZHandler")]
		[Obsolete ("deprecated")]
		public unsafe virtual void UpdateVendorConsent (string? p0, bool p1)
		{
			// The single string is passed as a local reference and deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Callers of this wrapper receive a compiler warning from the Obsolete attribute,
				// but the Java call itself proceeds normally.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateVendorConsent.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the callback for the three-argument updateVendorConsent, which is not marked
		/// obsolete, so no attribute is needed here.
		/// </summary>
		static Delegate GetUpdateVendorConsent_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_updateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UpdateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_updateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z;
		}

		static void n_UpdateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the mode string, the vendor string and the flag in Java order to the
			// three-argument virtual.
			__this.UpdateVendorConsent (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='updateVendorConsent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("updateVendorConsent", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetUpdateVendorConsent_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void UpdateVendorConsent ([global::Android.Runtime.StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new [] {  "Google", "Iab", "General" })]
string? p0, string? p1, bool p2)
		{
			// p0 carries the same OTVendorListMode StringDef as the vendor-list overloads above;
			// it is sent unchanged.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// The key (Ljava/lang/String;Ljava/lang/String;Z)V selects the two-string Java
				// overload rather than the deprecated one-string one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateVendorConsent.(Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Both string references are released after the call, whether it returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
