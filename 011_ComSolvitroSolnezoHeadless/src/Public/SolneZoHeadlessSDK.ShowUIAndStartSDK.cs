/*
 * Bridges a set of consent-screen and startup operations between managed code and the Java class
 * that owns them, in both directions. Each public virtual method packs its arguments into a
 * stack-allocated JNI argument array and invokes the Java method by name and signature on this
 * object's Java peer, keeping managed wrappers alive until the call returns. For each method, a
 * static Get...Handler builds and caches a delegate to an n_ method. When Java calls that n_
 * method, it rebuilds managed objects from the raw handles and dispatches to the virtual method,
 * so a managed override runs even when the call starts in Java. The Register attribute, the invoke
 * string and the n_ parameter list of each method must describe the same signature, or the call
 * will not bind.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public {
	
	public partial class SolneZoHeadlessSDK : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showBannerUI' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.solvitro.solnezo.headless.Public.DataModel.OTConfiguration']]"
		[Register ("showBannerUI", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "GetShowBannerUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler")]
		public virtual unsafe void ShowBannerUI (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1)
		{
			// The try begins once nothing needs cleanup, so the finally below only has to keep the
			// wrappers alive and has no references to delete.
			try {
				// Stack memory is enough because the array only has to outlive the synchronous JNI
				// call below; it is released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null activity is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's existing JNI handle is passed.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The configuration follows the same null-to-zero rule, and its slot must match
				// the second parameter type in the signature string.
				__args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : p1.Handle);
				// The key is the Java method name and its JNI signature joined by a dot; if it
				// disagrees with the Register attribute, the method lookup fails when the call
				// runs. Because the call is virtual, a Java subclass override of showBannerUI is
				// the one that executes.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showBannerUI.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", this, __args);
			} finally {
				// KeepAlive keeps both wrappers reachable until the Java call has returned, so the
				// garbage collector cannot finalize them and release their handles while Java is
				// still using the raw pointers stored in __args.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Named by the third Register argument on ShowConsentPurposesUI; the returned delegate
		/// becomes the native implementation that Java calls for showConsentPurposesUI on a type
		/// that overrides it.
		/// </summary>
		static Delegate GetShowConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_Handler ()
		{
			// The delegate is created on first request and stored in a static field. Later
			// requests return the same instance, and keeping it referenced stops it from being
			// collected while Java holds a pointer to it.
			if (cb_showConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_ is null)
				cb_showConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_);
			// Every request after the first returns this cached delegate without creating a new
			// one.
			return cb_showConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_;
		}

		/// <summary>
		/// Entry point called from Java: jnienv is the JNI environment, native__this the Java
		/// receiver, and native_p0 the activity handle.
		/// </summary>
		static void n_ShowConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, so this method must not
			// delete it. The null-forgiving operator assumes Java never calls an instance method
			// on a null receiver.
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A zero handle yields a null activity, which is passed through unchanged rather than
			// rejected.
			global::AndroidX.Fragment.App.FragmentActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Going through the virtual method lets a managed subclass's override handle a call
			// that began in Java.
			__this.ShowConsentPurposesUI (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showConsentPurposesUI' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
		[Register ("showConsentPurposesUI", "(Landroidx/fragment/app/FragmentActivity;)V", "GetShowConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_Handler")]
		public virtual unsafe void ShowConsentPurposesUI (global::AndroidX.Fragment.App.FragmentActivity? p0)
		{
			// Only the activity needs protecting in the finally; no JNI references are created
			// here.
			try {
				// One slot, matching the single parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast reaches Handle on Java.Lang.Object; a null activity becomes a Java
				// null.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Java resolves the method by name plus signature and invokes it virtually on this
				// object's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showConsentPurposesUI.(Landroidx/fragment/app/FragmentActivity;)V", this, __args);
			} finally {
				// Keeps the activity wrapper alive until Java has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for the four-argument showConsentUI. The delegate type must match
		/// n_ShowConsentUI exactly: environment, receiver, an object handle, an int, then two more
		/// object handles.
		/// </summary>
		static Delegate GetShowConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_Handler ()
		{
			// Same lazy caching as the other handlers: created once, then reused.
			if (cb_showConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_ is null)
				cb_showConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_ShowConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_);
			return cb_showConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_;
		}

		/// <summary>
		/// p1 arrives as a plain int and needs no conversion, while the three object arguments
		/// arrive as handles.
		/// </summary>
		static void n_ShowConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The activity handle is wrapped without taking ownership of the reference.
			global::AndroidX.Fragment.App.FragmentActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The configuration handle is mapped to its managed wrapper; a zero handle gives null.
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p2 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The callback is resolved as the interface type that the managed ShowConsentUI
			// expects.
			global::Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallback? p3 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallback> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Argument order is preserved exactly: activity, int, configuration, callback.
			__this.ShowConsentUI (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showConsentUI' and count(parameter)=4 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='int'] and parameter[3][@type='com.solvitro.solnezo.headless.Public.DataModel.OTConfiguration'] and parameter[4][@type='com.solvitro.solnezo.headless.Public.OTConsentUICallback']]"
		[Register ("showConsentUI", "(Landroidx/fragment/app/FragmentActivity;ILcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;Lcom/solvitro/solnezo/headless/Public/OTConsentUICallback;)V", "GetShowConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_Handler")]
		public virtual unsafe void ShowConsentUI (global::AndroidX.Fragment.App.FragmentActivity? p0, [global::Android.Runtime.IntDef (Type = "Com.Solvitro.Solnezo.Headless.Public.PromptUIType", Fields = new string [] {"AgeGate"})] int p1, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p2, global::Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallback? p3)
		{
			// The IntDef attribute on p1 only records that its values come from PromptUIType,
			// listing AgeGate; nothing here checks p1, so any int reaches Java unchanged.
			try {
				// Four slots, one per Java parameter, in declaration order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Null activity becomes IntPtr.Zero; otherwise its handle is passed.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int is stored by value, so it needs neither a handle nor KeepAlive.
				__args [1] = new JniArgumentValue (p1);
				// The configuration handle is read directly from the wrapper.
				__args [2] = new JniArgumentValue ((p2 is null) ? IntPtr.Zero : p2.Handle);
				// The callback object must derive from Java.Lang.Object for this cast to succeed;
				// a managed class that only implements the interface would throw
				// InvalidCastException here.
				__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showConsentUI.(Landroidx/fragment/app/FragmentActivity;ILcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;Lcom/solvitro/solnezo/headless/Public/OTConsentUICallback;)V", this, __args);
			} finally {
				// p1 does not appear among these calls because an int has no wrapper that could be
				// collected.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Handler for the AppCompatActivity overload of showPreferenceCenterUI. Each of the three
		/// overloads has its own handler and cached delegate because Java tells them apart only by
		/// signature.
		/// </summary>
		static Delegate GetShowPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_Handler ()
		{
			// Built once, then reused on every later request.
			if (cb_showPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_ is null)
				cb_showPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_);
			return cb_showPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_;
		}

		/// <summary>
		/// Called from Java for the AppCompatActivity form only.
		/// </summary>
		static void n_ShowPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver is looked up without taking ownership of its reference.
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The handle is wrapped as AppCompatActivity, matching the signature this handler was
			// registered under.
			global::AndroidX.AppCompat.App.AppCompatActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.App.AppCompatActivity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// C# overload resolution picks the AppCompatActivity overload from p0's static type,
			// mirroring the Java overload that was called.
			__this.ShowPreferenceCenterUI (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showPreferenceCenterUI' and count(parameter)=1 and parameter[1][@type='androidx.appcompat.app.AppCompatActivity']]"
		[Register ("showPreferenceCenterUI", "(Landroidx/appcompat/app/AppCompatActivity;)V", "GetShowPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_Handler")]
		public virtual unsafe void ShowPreferenceCenterUI (global::AndroidX.AppCompat.App.AppCompatActivity? p0)
		{
			// The activity wrapper is the only value to protect for the duration of the call.
			try {
				// One slot for the single activity argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null activity becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This signature names AppCompatActivity. Example: a caller holding an
				// AppCompatActivity-typed variable reaches this overload, but the same object held
				// as FragmentActivity reaches the next overload, which invokes a different Java
				// method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showPreferenceCenterUI.(Landroidx/appcompat/app/AppCompatActivity;)V", this, __args);
			} finally {
				// Keeps the activity alive until Java returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for the one-argument FragmentActivity form of showPreferenceCenterUI.
		/// </summary>
		static Delegate GetShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Handler ()
		{
			// Separate cached delegate from the AppCompatActivity handler, since the two are
			// registered under different signatures.
			if (cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_ is null)
				cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_);
			return cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_;
		}

		/// <summary>
		/// Called from Java for the FragmentActivity form.
		/// </summary>
		static void n_ShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as FragmentActivity, even if the Java object is a subclass.
			global::AndroidX.Fragment.App.FragmentActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Because p0 is typed FragmentActivity, this dispatches to the one-argument
			// FragmentActivity overload, not the AppCompatActivity one.
			__this.ShowPreferenceCenterUI (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showPreferenceCenterUI' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
		[Register ("showPreferenceCenterUI", "(Landroidx/fragment/app/FragmentActivity;)V", "GetShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Handler")]
		public virtual unsafe void ShowPreferenceCenterUI (global::AndroidX.Fragment.App.FragmentActivity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null activity becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Signature names FragmentActivity, selecting the Java overload with that
				// parameter type.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showPreferenceCenterUI.(Landroidx/fragment/app/FragmentActivity;)V", this, __args);
			} finally {
				// Keeps the activity alive until Java returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for the two-argument showPreferenceCenterUI that also takes a configuration.
		/// </summary>
		static Delegate GetShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler ()
		{
			// Created on first request and reused afterwards.
			if (cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ is null)
				cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_);
			return cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
		}

		/// <summary>
		/// Receives two object handles after the environment and receiver.
		/// </summary>
		static void n_ShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Fragment.App.FragmentActivity? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A zero configuration handle becomes null here.
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Passing p1 selects the two-argument overload; a null configuration from Java still
			// reaches this overload, not the one-argument form.
			__this.ShowPreferenceCenterUI (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='showPreferenceCenterUI' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.solvitro.solnezo.headless.Public.DataModel.OTConfiguration']]"
		[Register ("showPreferenceCenterUI", "(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", "GetShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Handler")]
		public virtual unsafe void ShowPreferenceCenterUI (global::AndroidX.Fragment.App.FragmentActivity? p0, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTConfiguration? p1)
		{
			try {
				// Two slots: activity, then configuration.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null configuration is passed as Java null, not omitted.
				__args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : p1.Handle);
				// The signature lists both parameter types, so Java selects its two-argument
				// overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showPreferenceCenterUI.(Landroidx/fragment/app/FragmentActivity;Lcom/solvitro/solnezo/headless/Public/DataModel/OTConfiguration;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until the call finishes.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Handler for startOtSdkNetworkCall, which takes three strings and a callback.
		/// </summary>
		static Delegate GetStartOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			// Built once and cached in its static field.
			if (cb_startOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ is null)
				cb_startOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_StartOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_);
			return cb_startOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		/// <summary>
		/// The three strings arrive as java.lang.String handles and the callback as an object
		/// handle.
		/// </summary>
		static void n_StartOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			// The receiver is looked up without taking ownership of its reference.
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string's text into a managed string, borrowing the
			// reference without deleting it.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The callback is resolved as the interface type.
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p3 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Values are passed to the virtual method in Java's order.
			__this.StartOtSdkNetworkCall (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='startOtSdkNetworkCall' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.solvitro.solnezo.headless.Public.OTCallback']]"
		[Register ("startOtSdkNetworkCall", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetStartOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void StartOtSdkNetworkCall (string? p0, string? p1, string? p2, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p3)
		{
			// Each managed string is copied into a new Java string, giving a JNI local reference
			// that this method owns and must delete.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			// The try starts after all three strings exist, so the finally deletes exactly the
			// references created above.
			try {
				// Four slots: three strings, then the callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// String references go straight into the slots; they have no managed wrapper, so
				// they are deleted afterwards rather than kept alive.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The callback must derive from Java.Lang.Object for this cast to work.
				__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Java selects the method by its full signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startOtSdkNetworkCall.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", this, __args);
			} finally {
				// Local references are deleted in finally so they are freed even when the Java
				// call throws; without this, repeated calls on a long-lived thread could fill the
				// JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// Only the callback needs KeepAlive; the strings are JNI references this method
				// already controls.
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Handler for the six-argument startSDK. It is separate from the five-argument handler
		/// because the signatures differ by the boolean Z before the callback.
		/// </summary>
		static Delegate GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			// Cached in its own static field after first use.
			if (cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_ is null)
				cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLZL_V) n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_);
			return cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		/// <summary>
		/// The boolean p4 arrives by value between the parameters object and the callback.
		/// </summary>
		static void n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, bool p4, IntPtr native_p5)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each string handle is read into a managed string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The parameters handle is wrapped; zero gives null.
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams? p3 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The callback is the sixth argument, native_p5.
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p5 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (native_p5, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calling with six values selects the overload that takes the flag.
			__this.StartSDK (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='startSDK' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.solvitro.solnezo.headless.Public.DataModel.OTSdkParams'] and parameter[5][@type='boolean'] and parameter[6][@type='com.solvitro.solnezo.headless.Public.OTCallback']]"
		[Register ("startSDK", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;ZLcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void StartSDK (string? p0, string? p1, string? p2, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams? p3, bool p4, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p5)
		{
			// Three Java strings are created here and owned by this method until the finally
			// deletes them.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				// Six slots in Java parameter order: three strings, parameters object, flag,
				// callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Example: with p3 null and p4 true, slot 3 holds IntPtr.Zero and slot 4 holds
				// true, so Java receives a null parameters object and a true flag.
				__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : p3.Handle);
				__args [4] = new JniArgumentValue (p4);
				// The callback must derive from Java.Lang.Object for this cast to succeed.
				__args [5] = new JniArgumentValue ((p5 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				// The Z in the signature matches the boolean in slot 4.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startSDK.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;ZLcom/solvitro/solnezo/headless/Public/OTCallback;)V", this, __args);
			} finally {
				// All three string references are freed whether or not Java throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// The parameters object and callback are kept alive; p4 is a value and needs
				// nothing.
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Handler for the five-argument startSDK with no flag.
		/// </summary>
		static Delegate GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			// Built once and cached, apart from the six-argument handler.
			if (cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ is null)
				cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_);
			return cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		/// <summary>
		/// Same layout as the six-argument entry point without the boolean, so the callback is
		/// native_p4 here rather than native_p5.
		/// </summary>
		static void n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The parameters object is wrapped without taking ownership.
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams? p3 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p4 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Five arguments select the overload without the flag.
			__this.StartSDK (p0, p1, p2, p3, p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='SolneZoHeadlessSDK']/method[@name='startSDK' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.solvitro.solnezo.headless.Public.DataModel.OTSdkParams'] and parameter[5][@type='com.solvitro.solnezo.headless.Public.OTCallback']]"
		[Register ("startSDK", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void StartSDK (string? p0, string? p1, string? p2, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTSdkParams? p3, global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback? p4)
		{
			// The Java strings created here are deleted in the finally.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				// Five slots; the callback sits at index 4 because there is no flag.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : p3.Handle);
				// The callback handle goes in the last slot.
				__args [4] = new JniArgumentValue ((p4 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// This signature has no Z, so it reaches the Java overload without the flag.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startSDK.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/DataModel/OTSdkParams;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", this, __args);
			} finally {
				// Local references are freed even if the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// Both wrappers stay reachable until Java returns.
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Marked Obsolete like the profile-switching members it serves, yet it must stay so that
		/// Java can still reach an override.
		/// </summary>
		[Obsolete]
		static Delegate GetSwitchUserProfile_Ljava_lang_String_Handler ()
		{
			// Same single creation and reuse as the other handlers.
			if (cb_switchUserProfile_Ljava_lang_String_ is null)
				cb_switchUserProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SwitchUserProfile_Ljava_lang_String_);
			return cb_switchUserProfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Unlike the other entry points this one returns a value, which Java receives as the
		/// method's boolean result.
		/// </summary>
		[Obsolete]
		static bool n_SwitchUserProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The profile string is copied into a managed string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The boolean from the virtual SwitchUserProfile is handed back to the Java caller
			// unchanged.
			bool __ret = __this.SwitchUserProfile (p0);
			return __ret;
		}
	}
}
