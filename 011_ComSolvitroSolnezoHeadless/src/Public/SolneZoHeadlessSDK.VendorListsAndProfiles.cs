/*
 * Lets .NET code call a set of Java methods on the SDK object: vendor-list JSON queries, banner
 * and UI checks, data loading, profile renaming, consent resets and UI refreshes. It also lets
 * Java calls to those methods reach .NET overrides. Each Java method gets three cooperating
 * members. A static Get…Handler lazily builds and caches a delegate in a static cb_ field. A
 * static n_ connector turns raw JNI handles into managed objects and calls the virtual method. The
 * public virtual method marshals its arguments and invokes the Java method through _members. The
 * Register attribute on each public method links all three by naming the Java method, its JNI
 * descriptor and the handler method.
 */
using System;
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;
using Com.Solvitro.Solnezo.Headless.Public.DataModel;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public
{
    public partial class SolneZoHeadlessSDK
    {
		/// <summary>
		/// Connector that Java reaches when getVendorDetails runs on an object with a managed
		/// override. Incoming handles are borrowed (DoNotTransfer) because the JNI caller owns
		/// those local references. The returned JSONObject is turned into a fresh local handle that
		/// Java can use after the call returns.
		/// </summary>
		static IntPtr n_GetVendorDetails_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java strings are copied into .NET strings; the JNI references themselves stay
			// owned by the caller and are not deleted here.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVendorDetails (p0, p1));
		}

		/// <summary>
		/// The descriptor reads as two java.lang.String parameters returning org.json.JSONObject.
		/// StringDef only documents that p0 is meant to be one of the OTVendorListMode fields
		/// Google, Iab or General; nothing in this method checks the value.
		/// </summary>
		[Register ("getVendorDetails", "(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorDetails_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject GetVendorDetails ([StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new string[] { "Google", "Iab", "General" })] string p0, string p1)
		{
			// Name plus descriptor identify the exact Java overload that _members looks up and
			// invokes.
			const string __id = "getVendorDetails.(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;";
			// NewString creates JNI local references that belong to this method. They must be
			// released in the finally block, or repeated calls would fill the thread's local
			// reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The argument array lives on the stack, so it needs no pinning and disappears on
				// return. Its slot order must match the parameter order in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Virtual dispatch means a Java subclass override of getVendorDetails runs, not
				// only the base implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so no DeleteLocalRef is needed for the result. A Java null comes
				// back as a zero handle and yields null here.
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java method throws, so both string references are freed on
				// every path.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The delegate is created on first request and then reused. Holding it in a static field
		/// keeps it from being collected while native code still holds the function pointer built
		/// from it.
		/// </summary>
		static Delegate GetGetVendorListData_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorListData_Ljava_lang_String_ == null)
				cb_getVendorListData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetVendorListData_Ljava_lang_String_));
			return cb_getVendorListData_Ljava_lang_String_;
		}

		/// <summary>
		/// Same borrow-convert-call-return pattern as the getVendorDetails connector, with one
		/// string parameter.
		/// </summary>
		static IntPtr n_GetVendorListData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVendorListData (p0));
		}

		/// <summary>
		/// Takes one string, restricted by StringDef to the same three mode names, and returns a
		/// JSONObject; marshalling matches GetVendorDetails with a single argument.
		/// </summary>
		[Register ("getVendorListData", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorListData_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject GetVendorListData ([StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new string[] { "Google", "Iab", "General" })] string p0)
		{
			const string __id = "getVendorListData.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference moves to the managed wrapper, as in
				// GetVendorDetails.
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only one string reference was created, so only one is deleted.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetGetVendorListUI_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorListUI_Ljava_lang_String_ == null)
				cb_getVendorListUI_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetVendorListUI_Ljava_lang_String_));
			return cb_getVendorListUI_Ljava_lang_String_;
		}

		/// <summary>
		/// Connector for getVendorListUI; differs from the getVendorListData connector only in the
		/// method it forwards to.
		/// </summary>
		static IntPtr n_GetVendorListUI_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVendorListUI (p0));
		}

		/// <summary>
		/// Same shape as GetVendorListData: one mode string in, JSONObject out, invoked under the
		/// Java name getVendorListUI.
		/// </summary>
		[Register ("getVendorListUI", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorListUI_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject GetVendorListUI ([StringDef (Type = "Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields = new string[] { "Google", "Iab", "General" })] string p0)
		{
			const string __id = "getVendorListUI.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIsBannerShown_Landroid_content_Context_Handler ()
		{
			if (cb_isBannerShown_Landroid_content_Context_ == null)
				cb_isBannerShown_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_IsBannerShown_Landroid_content_Context_));
			return cb_isBannerShown_Landroid_content_Context_;
		}

		/// <summary>
		/// The Java int result (descriptor I) passes straight back without conversion; the Context
		/// handle is borrowed, not owned.
		/// </summary>
		static int n_IsBannerShown_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsBannerShown (p0);
		}

		/// <summary>
		/// Unlike the string methods, no local reference is created here, because the Context
		/// already has a Java handle. The finally block therefore only keeps the argument alive.
		/// </summary>
		[Register ("isBannerShown", "(Landroid/content/Context;)I", "GetIsBannerShown_Landroid_content_Context_Handler")]
		public virtual unsafe int IsBannerShown (Context p0)
		{
			const string __id = "isBannerShown.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns. Without it the collector could
				// finalize the wrapper and release the Java object while its handle is still in
				// __args.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetIsOTUIPresent_Landroidx_fragment_app_FragmentActivity_Handler ()
		{
			if (cb_isOTUIPresent_Landroidx_fragment_app_FragmentActivity_ == null)
				cb_isOTUIPresent_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsOTUIPresent_Landroidx_fragment_app_FragmentActivity_));
			return cb_isOTUIPresent_Landroidx_fragment_app_FragmentActivity_;
		}

		/// <summary>
		/// The jboolean result of IsOTUIPresent returns as a .NET bool through the Z-returning
		/// delegate type.
		/// </summary>
		static bool n_IsOTUIPresent_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsOTUIPresent (p0);
		}

		/// <summary>
		/// Descriptor takes a FragmentActivity and returns boolean (Z), hence
		/// InvokeVirtualBooleanMethod below.
		/// </summary>
		[Register ("isOTUIPresent", "(Landroidx/fragment/app/FragmentActivity;)Z", "GetIsOTUIPresent_Landroidx_fragment_app_FragmentActivity_Handler")]
		public virtual unsafe bool IsOTUIPresent (FragmentActivity p0)
		{
			const string __id = "isOTUIPresent.(Landroidx/fragment/app/FragmentActivity;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetLoadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ZHandler ()
		{
			if (cb_loadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z == null)
				cb_loadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLLZ_V (n_LoadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z));
			return cb_loadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z;
		}

		/// <summary>
		/// Converts three strings and the callback handle into managed values. The trailing bool
		/// arrives already converted, because the delegate type declares it as bool.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, bool p4)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The callback is resolved as the IOTCallback interface, so either a managed
			// implementation or a wrapper around a Java implementation can be returned.
			var p3 = Java.Lang.Object.GetObject<IOTCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// Descriptor order is three Strings, an OTCallback and a boolean, returning void. The
		/// __args slots below follow that order.
		/// </summary>
		[Register ("loadData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;Z)V", "GetLoadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ZHandler")]
		public virtual unsafe void LoadData (string p0, string p1, string p2, IOTCallback p3, bool p4)
		{
			const string __id = "loadData.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;Z)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The interface has no Handle of its own, so it is cast to Java.Lang.Object. An
				// implementation that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException before Java is called.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((Java.Lang.Object) p3).Handle);
				// A boolean is a primitive value, so no reference is created and nothing needs
				// releasing for it.
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The three string references are freed and the callback kept alive, in whatever
				// order, once the void call finishes or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Marked obsolete along with the deprecated public method it serves, so all three members
		/// of this Java method carry the same marking.
		/// </summary>
		[Obsolete]
		static Delegate GetOptIntoSaleOfDataHandler ()
		{
			if (cb_optIntoSaleOfData == null)
				cb_optIntoSaleOfData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OptIntoSaleOfData));
			return cb_optIntoSaleOfData;
		}

		[Obsolete]
		static void n_OptIntoSaleOfData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OptIntoSaleOfData ();
		}

		/// <summary>
		/// A method with no parameters passes null instead of an argument array, which matches the
		/// empty descriptor ()V.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("optIntoSaleOfData", "()V", "GetOptIntoSaleOfDataHandler")]
		public virtual unsafe void OptIntoSaleOfData ()
		{
			const string __id = "optIntoSaleOfData.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Obsolete]
		static Delegate GetOptOutOfSaleOfDataHandler ()
		{
			if (cb_optOutOfSaleOfData == null)
				cb_optOutOfSaleOfData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OptOutOfSaleOfData));
			return cb_optOutOfSaleOfData;
		}

		[Obsolete]
		static void n_OptOutOfSaleOfData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OptOutOfSaleOfData ();
		}

		/// <summary>
		/// Same no-argument pattern as OptIntoSaleOfData, under the Java name optOutOfSaleOfData.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("optOutOfSaleOfData", "()V", "GetOptOutOfSaleOfDataHandler")]
		public virtual unsafe void OptOutOfSaleOfData ()
		{
			const string __id = "optOutOfSaleOfData.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetReInitVendorArrayHandler ()
		{
			if (cb_reInitVendorArray == null)
				cb_reInitVendorArray = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReInitVendorArray));
			return cb_reInitVendorArray;
		}

		static void n_ReInitVendorArray (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReInitVendorArray ();
		}

		/// <summary>
		/// No arguments and no return value, so there is nothing to marshal, free or keep alive.
		/// </summary>
		[Register ("reInitVendorArray", "()V", "GetReInitVendorArrayHandler")]
		public virtual unsafe void ReInitVendorArray ()
		{
			const string __id = "reInitVendorArray.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetReInitiateLocalVariableHandler ()
		{
			if (cb_reInitiateLocalVariable == null)
				cb_reInitiateLocalVariable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReInitiateLocalVariable));
			return cb_reInitiateLocalVariable;
		}

		static void n_ReInitiateLocalVariable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReInitiateLocalVariable ();
		}

		/// <summary>
		/// Same no-argument void pattern as ReInitVendorArray.
		/// </summary>
		[Register ("reInitiateLocalVariable", "()V", "GetReInitiateLocalVariableHandler")]
		public virtual unsafe void ReInitiateLocalVariable ()
		{
			const string __id = "reInitiateLocalVariable.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// refreshUI has two Java overloads. Each gets its own cb_ field, connector and descriptor
		/// so a Java call reaches the matching C# overload.
		/// </summary>
		static Delegate GetRefreshUI_Landroidx_appcompat_app_AppCompatActivity_Handler ()
		{
			if (cb_refreshUI_Landroidx_appcompat_app_AppCompatActivity_ == null)
				cb_refreshUI_Landroidx_appcompat_app_AppCompatActivity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RefreshUI_Landroidx_appcompat_app_AppCompatActivity_));
			return cb_refreshUI_Landroidx_appcompat_app_AppCompatActivity_;
		}

		static void n_RefreshUI_Landroidx_appcompat_app_AppCompatActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<AppCompatActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshUI (p0);
		}

		/// <summary>
		/// AppCompatActivity derives from FragmentActivity, so C# overload resolution picks this
		/// overload for an AppCompatActivity argument. It is also chosen for a null literal, since
		/// this parameter type is the more specific one.
		/// </summary>
		[Register ("refreshUI", "(Landroidx/appcompat/app/AppCompatActivity;)V", "GetRefreshUI_Landroidx_appcompat_app_AppCompatActivity_Handler")]
		public virtual unsafe void RefreshUI (AppCompatActivity p0)
		{
			const string __id = "refreshUI.(Landroidx/appcompat/app/AppCompatActivity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetRefreshUI_Landroidx_fragment_app_FragmentActivity_Handler ()
		{
			if (cb_refreshUI_Landroidx_fragment_app_FragmentActivity_ == null)
				cb_refreshUI_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RefreshUI_Landroidx_fragment_app_FragmentActivity_));
			return cb_refreshUI_Landroidx_fragment_app_FragmentActivity_;
		}

		static void n_RefreshUI_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshUI (p0);
		}

		/// <summary>
		/// Reached for an argument typed only as FragmentActivity. The descriptor differs from the
		/// other refreshUI, so a different Java overload is invoked.
		/// </summary>
		[Register ("refreshUI", "(Landroidx/fragment/app/FragmentActivity;)V", "GetRefreshUI_Landroidx_fragment_app_FragmentActivity_Handler")]
		public virtual unsafe void RefreshUI (FragmentActivity p0)
		{
			const string __id = "refreshUI.(Landroidx/fragment/app/FragmentActivity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetRenameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			if (cb_renameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ == null)
				cb_renameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_RenameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_));
			return cb_renameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		static void n_RenameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<OTRenameProfileParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<IOTCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RenameProfile (p0, p1);
		}

		/// <summary>
		/// Overload taking a parameter object. Both arguments already have Java handles, so no
		/// local references are created, and both are kept alive until the call ends.
		/// </summary>
		[Register ("renameProfile", "(Lcom/solvitro/solnezo/headless/Public/DataModel/OTRenameProfileParams;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetRenameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void RenameProfile (OTRenameProfileParams p0, IOTCallback p1)
		{
			const string __id = "renameProfile.(Lcom/solvitro/solnezo/headless/Public/DataModel/OTRenameProfileParams;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// p0 is a bound class with its own Handle, but p1 is an interface and needs the
				// cast to Java.Lang.Object, which throws for implementations not derived from it.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		[Obsolete]
		static Delegate GetRenameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler ()
		{
			if (cb_renameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ == null)
				cb_renameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_RenameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_));
			return cb_renameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		}

		[Obsolete]
		static void n_RenameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = Java.Lang.Object.GetObject<IOTCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RenameProfile (p0, p1, p2);
		}

		/// <summary>
		/// Deprecated overload of renameProfile taking two strings plus a callback. It shares the
		/// Java name with the parameter-object overload but differs in descriptor.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("renameProfile", "(Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V", "GetRenameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Handler")]
		public virtual unsafe void RenameProfile (string p0, string p1, IOTCallback p2)
		{
			const string __id = "renameProfile.(Ljava/lang/String;Ljava/lang/String;Lcom/solvitro/solnezo/headless/Public/OTCallback;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The callback is passed as its existing handle; only the two strings needed new
				// local references.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// The callback wrapper stays reachable until Java has finished with its handle.
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetResetUpdatedConsentHandler ()
		{
			if (cb_resetUpdatedConsent == null)
				cb_resetUpdatedConsent = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ResetUpdatedConsent));
			return cb_resetUpdatedConsent;
		}

		static void n_ResetUpdatedConsent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetUpdatedConsent ();
		}

		/// <summary>
		/// No-argument void call; null argument pointer as with the other ()V methods.
		/// </summary>
		[Register ("resetUpdatedConsent", "()V", "GetResetUpdatedConsentHandler")]
		public virtual unsafe void ResetUpdatedConsent ()
		{
			const string __id = "resetUpdatedConsent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetSaveAllowAll_ZHandler ()
		{
			if (cb_saveAllowAll_Z == null)
				cb_saveAllowAll_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SaveAllowAll_Z));
			return cb_saveAllowAll_Z;
		}

		/// <summary>
		/// The bool comes in by value, so only the this handle needs converting.
		/// </summary>
		static void n_SaveAllowAll_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = Java.Lang.Object.GetObject<SolneZoHeadlessSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveAllowAll (p0);
		}

		/// <summary>
		/// Descriptor (Z)V takes one boolean and returns void.
		/// </summary>
		[Register ("saveAllowAll", "(Z)V", "GetSaveAllowAll_ZHandler")]
		public virtual unsafe void SaveAllowAll (bool p0)
		{
			// There is no try/finally here: a bool needs no local reference and no managed object
			// must be kept alive across the call.
			const string __id = "saveAllowAll.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
