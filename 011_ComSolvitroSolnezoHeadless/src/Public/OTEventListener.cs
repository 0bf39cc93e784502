/*
 * Bridges a Java listener for consent-screen events into .NET, so a managed subclass can receive
 * calls the Java side makes on it. For each Java method there is a static cached delegate, a
 * handler getter whose name appears in that method's Register attribute, and a static n_ callback.
 * The callback turns raw JNI handles into managed values and then calls the managed override.
 * Java-to-.NET calls therefore run Java → n_ callback → override, and no C# code calls the getters
 * or callbacks directly. Abstract members must be implemented by subclasses, while the virtual
 * members forward to the Java body through the shared _members table. The constructors and the
 * peer properties also read _members; DoNotGenerateAcw on the class means only subclasses get
 * their own Java wrapper class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using _Microsoft.Android.Resource.Designer;
using Java.Lang;
namespace Com.Solvitro.Solnezo.Headless.Public
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']"
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/OTEventListener", DoNotGenerateAcw=true)]
	public abstract class OTEventListener : global::Java.Lang.Object {
		/// <summary>
		/// Holds the marshaling delegate for allSDKViewsDismissed. It is null until the handler
		/// getter first runs, and afterwards the same delegate is reused rather than wrapped again.
		/// </summary>
		static Delegate? cb_allSDKViewsDismissed_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name, not called from C#: the third argument of the Register attribute on
		/// AllSDKViewsDismissed is this method's name. Renaming either one without the other leaves
		/// the Java method with no managed target.
		/// </summary>
		static Delegate GetAllSDKViewsDismissed_Ljava_lang_String_Handler ()
		{
			// No lock guards this check, so concurrent first calls may each build a delegate; the
			// field keeps the last one written, and both wrap the same static callback. The cast
			// picks the delegate shape _JniMarshal_PPL_V, which takes two pointers (JNI
			// environment, Java this) and one object reference and returns void, matching
			// n_AllSDKViewsDismissed_Ljava_lang_String_.
			if (cb_allSDKViewsDismissed_Ljava_lang_String_ == null)
				cb_allSDKViewsDismissed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AllSDKViewsDismissed_Ljava_lang_String_);
			return cb_allSDKViewsDismissed_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java invokes allSDKViewsDismissed on an instance backed by a managed subclass.
		/// jnienv is the calling thread's JNI environment, native__this is the Java object and
		/// native_p0 is the string argument as a reference owned by the Java caller's frame.
		/// </summary>
		static void n_AllSDKViewsDismissed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed object paired with the Java instance, or builds one through the
			// protected IntPtr constructor. DoNotTransfer leaves the incoming reference with the
			// Java frame. The trailing ! only silences the null warning, and the code assumes a
			// peer is always found.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string's characters into a .NET string, and a null Java reference
			// gives null. The StringDef attribute on the override lists the expected constant
			// names, but nothing here checks p0 against that list, so overrides must cope with
			// null or any other text.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so the subclass override runs. Any exception it throws returns
			// through the wrapper that JNINativeWrapper.CreateDelegate built around this callback.
			__this.AllSDKViewsDismissed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='allSDKViewsDismissed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("allSDKViewsDismissed", "(Ljava/lang/String;)V", "GetAllSDKViewsDismissed_Ljava_lang_String_Handler")]
		public abstract void AllSDKViewsDismissed ([global::Android.Runtime.StringDef (Type="Com.Solvitro.Solnezo.Headless.Public.OTConsentInteractionType", Fields=new string[] { "BannerAllowAll", "BannerRejectAll", "BannerClose", "BannerContinueWithoutAccepting", "PcAllowAll", "PcRejectAll", "PcConfirm", "PcClose", "VendorListConfirm", "BannerBack", "VendorListAllowAll", "VendorListRejectAll", "SdkListAllowAll", "SdkListRejectAll", "SdkListConfirm", "VendorListClose", "PreferenceCenterContinueWithoutAccepting", "VendorListContinueWithoutAccepting", "SdkListClose", "SdkListContinueWithoutAccepting", "PreferenceCenterClose", "UcPcConfirm", "GoogleAdsConfirm", "GoogleAdsOptOut", "SyncProfile" })] string? p0);

		/// <summary>
		/// Cache for onBannerClickedAcceptAll. Like each cb_ field, it belongs to the type and is
		/// shared by every listener instance.
		/// </summary>
		static Delegate? cb_onBannerClickedAcceptAll;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnBannerClickedAcceptAll. It uses the no-argument
		/// shape _JniMarshal_PP_V, which takes only the JNI environment and the Java this.
		/// </summary>
		static Delegate GetOnBannerClickedAcceptAllHandler ()
		{
			if (cb_onBannerClickedAcceptAll == null)
				cb_onBannerClickedAcceptAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBannerClickedAcceptAll);
			return cb_onBannerClickedAcceptAll;
		}

		/// <summary>
		/// No arguments arrive, so converting nothing is needed. The callback only resolves the
		/// peer and calls the abstract override.
		/// </summary>
		static void n_OnBannerClickedAcceptAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBannerClickedAcceptAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onBannerClickedAcceptAll' and count(parameter)=0]"
		[Register ("onBannerClickedAcceptAll", "()V", "GetOnBannerClickedAcceptAllHandler")]
		public abstract void OnBannerClickedAcceptAll ();

		/// <summary>
		/// Delegate cache for onBannerClickedRejectAll, filled lazily by the getter below.
		/// </summary>
		static Delegate? cb_onBannerClickedRejectAll;
#pragma warning disable 0169
		static Delegate GetOnBannerClickedRejectAllHandler ()
		{
			if (cb_onBannerClickedRejectAll == null)
				cb_onBannerClickedRejectAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBannerClickedRejectAll);
			return cb_onBannerClickedRejectAll;
		}

		/// <summary>
		/// Same path as the accept-all callback above, ending in the reject-all override instead.
		/// </summary>
		static void n_OnBannerClickedRejectAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBannerClickedRejectAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onBannerClickedRejectAll' and count(parameter)=0]"
		[Register ("onBannerClickedRejectAll", "()V", "GetOnBannerClickedRejectAllHandler")]
		public abstract void OnBannerClickedRejectAll ();

		/// <summary>
		/// Delegate cache for onHideBanner. It is separate from the show-banner cache because each
		/// Java method registers its own handler.
		/// </summary>
		static Delegate? cb_onHideBanner;
#pragma warning disable 0169
		static Delegate GetOnHideBannerHandler ()
		{
			if (cb_onHideBanner == null)
				cb_onHideBanner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnHideBanner);
			return cb_onHideBanner;
		}

		/// <summary>
		/// Forwards onHideBanner to the abstract override. A subclass must implement it, even if
		/// the body is empty, before it can be instantiated.
		/// </summary>
		static void n_OnHideBanner (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHideBanner ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onHideBanner' and count(parameter)=0]"
		[Register ("onHideBanner", "()V", "GetOnHideBannerHandler")]
		public abstract void OnHideBanner ();

		/// <summary>
		/// Cache for the onHidePreferenceCenter delegate.
		/// </summary>
		static Delegate? cb_onHidePreferenceCenter;
#pragma warning disable 0169
		static Delegate GetOnHidePreferenceCenterHandler ()
		{
			if (cb_onHidePreferenceCenter == null)
				cb_onHidePreferenceCenter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnHidePreferenceCenter);
			return cb_onHidePreferenceCenter;
		}

		static void n_OnHidePreferenceCenter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHidePreferenceCenter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onHidePreferenceCenter' and count(parameter)=0]"
		[Register ("onHidePreferenceCenter", "()V", "GetOnHidePreferenceCenterHandler")]
		public abstract void OnHidePreferenceCenter ();

		/// <summary>
		/// Cache for onHideSdkList. Unlike the members above, the matching managed method is
		/// virtual, so subclasses may leave it alone.
		/// </summary>
		static Delegate? cb_onHideSdkList;
#pragma warning disable 0169
		static Delegate GetOnHideSdkListHandler ()
		{
			if (cb_onHideSdkList == null)
				cb_onHideSdkList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnHideSdkList);
			return cb_onHideSdkList;
		}

		/// <summary>
		/// If a subclass does not override OnHideSdkList, this callback lands in the virtual base
		/// method below, which forwards to the Java implementation.
		/// </summary>
		static void n_OnHideSdkList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHideSdkList ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onHideSdkList' and count(parameter)=0]"
		[Register ("onHideSdkList", "()V", "GetOnHideSdkListHandler")]
		public virtual unsafe void OnHideSdkList ()
		{
			// The key joins the Java name and JNI signature with a dot and must match Java's
			// declaration. When this object's runtime type is a subclass, the call is made
			// non-virtually against this class's Java method, so base.OnHideSdkList() inside an
			// override reaches the Java body instead of re-entering the override. Passing null
			// means there are no arguments.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onHideSdkList.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for onHideVendorList, which maps to an abstract member.
		/// </summary>
		static Delegate? cb_onHideVendorList;
#pragma warning disable 0169
		static Delegate GetOnHideVendorListHandler ()
		{
			if (cb_onHideVendorList == null)
				cb_onHideVendorList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnHideVendorList);
			return cb_onHideVendorList;
		}

		static void n_OnHideVendorList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHideVendorList ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onHideVendorList' and count(parameter)=0]"
		[Register ("onHideVendorList", "()V", "GetOnHideVendorListHandler")]
		public abstract void OnHideVendorList ();

		/// <summary>
		/// Cache for onPreferenceCenterAcceptAll.
		/// </summary>
		static Delegate? cb_onPreferenceCenterAcceptAll;
#pragma warning disable 0169
		static Delegate GetOnPreferenceCenterAcceptAllHandler ()
		{
			if (cb_onPreferenceCenterAcceptAll == null)
				cb_onPreferenceCenterAcceptAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPreferenceCenterAcceptAll);
			return cb_onPreferenceCenterAcceptAll;
		}

		static void n_OnPreferenceCenterAcceptAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPreferenceCenterAcceptAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onPreferenceCenterAcceptAll' and count(parameter)=0]"
		[Register ("onPreferenceCenterAcceptAll", "()V", "GetOnPreferenceCenterAcceptAllHandler")]
		public abstract void OnPreferenceCenterAcceptAll ();

		/// <summary>
		/// Cache for onPreferenceCenterConfirmChoices, which has a no-argument shape like the other
		/// confirm and accept callbacks.
		/// </summary>
		static Delegate? cb_onPreferenceCenterConfirmChoices;
#pragma warning disable 0169
		static Delegate GetOnPreferenceCenterConfirmChoicesHandler ()
		{
			if (cb_onPreferenceCenterConfirmChoices == null)
				cb_onPreferenceCenterConfirmChoices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPreferenceCenterConfirmChoices);
			return cb_onPreferenceCenterConfirmChoices;
		}

		static void n_OnPreferenceCenterConfirmChoices (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPreferenceCenterConfirmChoices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onPreferenceCenterConfirmChoices' and count(parameter)=0]"
		[Register ("onPreferenceCenterConfirmChoices", "()V", "GetOnPreferenceCenterConfirmChoicesHandler")]
		public abstract void OnPreferenceCenterConfirmChoices ();

		/// <summary>
		/// Cache for the two-argument onPreferenceCenterPurposeConsentChanged. The field name
		/// carries the JNI signature, (String, int).
		/// </summary>
		static Delegate? cb_onPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PPLI_V shape: two pointers, one object reference and one int, in
		/// the same order as the callback's parameters.
		/// </summary>
		static Delegate GetOnPreferenceCenterPurposeConsentChanged_Ljava_lang_String_IHandler ()
		{
			if (cb_onPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I == null)
				cb_onPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I);
			return cb_onPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I;
		}

		/// <summary>
		/// The int p1 arrives as a plain value and is passed on unchanged; what its numbers mean is
		/// set by the Java caller. Only the string needs conversion.
		/// </summary>
		static void n_OnPreferenceCenterPurposeConsentChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string becomes null here before it reaches the override.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPreferenceCenterPurposeConsentChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onPreferenceCenterPurposeConsentChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onPreferenceCenterPurposeConsentChanged", "(Ljava/lang/String;I)V", "GetOnPreferenceCenterPurposeConsentChanged_Ljava_lang_String_IHandler")]
		public abstract void OnPreferenceCenterPurposeConsentChanged (string? p0, int p1);

		/// <summary>
		/// Cache for onPreferenceCenterPurposeLegitimateInterestChanged, which has the same
		/// (String, int) shape as the purpose-consent callback.
		/// </summary>
		static Delegate? cb_onPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_IHandler ()
		{
			if (cb_onPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I == null)
				cb_onPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I);
			return cb_onPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I;
		}

		static void n_OnPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPreferenceCenterPurposeLegitimateInterestChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onPreferenceCenterPurposeLegitimateInterestChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onPreferenceCenterPurposeLegitimateInterestChanged", "(Ljava/lang/String;I)V", "GetOnPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_IHandler")]
		public abstract void OnPreferenceCenterPurposeLegitimateInterestChanged (string? p0, int p1);

		/// <summary>
		/// Cache for onPreferenceCenterRejectAll.
		/// </summary>
		static Delegate? cb_onPreferenceCenterRejectAll;
#pragma warning disable 0169
		static Delegate GetOnPreferenceCenterRejectAllHandler ()
		{
			if (cb_onPreferenceCenterRejectAll == null)
				cb_onPreferenceCenterRejectAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPreferenceCenterRejectAll);
			return cb_onPreferenceCenterRejectAll;
		}

		static void n_OnPreferenceCenterRejectAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPreferenceCenterRejectAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onPreferenceCenterRejectAll' and count(parameter)=0]"
		[Register ("onPreferenceCenterRejectAll", "()V", "GetOnPreferenceCenterRejectAllHandler")]
		public abstract void OnPreferenceCenterRejectAll ();

		/// <summary>
		/// Cache for onSDKNoAction. Its managed method is virtual and takes a StringDef-tagged
		/// string.
		/// </summary>
		static Delegate? cb_onSDKNoAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSDKNoAction_Ljava_lang_String_Handler ()
		{
			if (cb_onSDKNoAction_Ljava_lang_String_ == null)
				cb_onSDKNoAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSDKNoAction_Ljava_lang_String_);
			return cb_onSDKNoAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the interaction-type string and dispatches. A subclass without an override
		/// reaches the base OnSDKNoAction, which calls back into Java.
		/// </summary>
		static void n_OnSDKNoAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSDKNoAction (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onSDKNoAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onSDKNoAction", "(Ljava/lang/String;)V", "GetOnSDKNoAction_Ljava_lang_String_Handler")]
		public virtual unsafe void OnSDKNoAction ([global::Android.Runtime.StringDef (Type="Com.Solvitro.Solnezo.Headless.Public.OTConsentInteractionType", Fields=new string[] { "BannerAllowAll", "BannerRejectAll", "BannerClose", "BannerContinueWithoutAccepting", "PcAllowAll", "PcRejectAll", "PcConfirm", "PcClose", "VendorListConfirm", "BannerBack", "VendorListAllowAll", "VendorListRejectAll", "SdkListAllowAll", "SdkListRejectAll", "SdkListConfirm", "VendorListClose", "PreferenceCenterContinueWithoutAccepting", "VendorListContinueWithoutAccepting", "SdkListClose", "SdkListContinueWithoutAccepting", "PreferenceCenterClose", "UcPcConfirm", "GoogleAdsConfirm", "GoogleAdsOptOut", "SyncProfile" })] string? p0)
		{
			// Creates a Java string as a local reference, and a null p0 gives a null reference.
			// Local references are not freed automatically for code running outside a Java
			// callback, so the finally block releases this one.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument array lives on the stack for this call only. Slot order must follow
				// the JNI signature (Ljava/lang/String;)V, which has one object slot here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Uses the same virtual/non-virtual choice as OnHideSdkList. The key must match
				// the Register signature, or the method lookup fails at runtime.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSDKNoAction.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs whether the Java call returns or throws, so the string's local reference is
				// released on both paths.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cache for onSdkListSdkConsentChanged (String, int). The managed method is virtual and
		/// forwards to Java when not overridden.
		/// </summary>
		static Delegate? cb_onSdkListSdkConsentChanged_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnSdkListSdkConsentChanged_Ljava_lang_String_IHandler ()
		{
			if (cb_onSdkListSdkConsentChanged_Ljava_lang_String_I == null)
				cb_onSdkListSdkConsentChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnSdkListSdkConsentChanged_Ljava_lang_String_I);
			return cb_onSdkListSdkConsentChanged_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the string, passes the int through, and calls the virtual override, or the base
		/// forwarder if no override exists.
		/// </summary>
		static void n_OnSdkListSdkConsentChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSdkListSdkConsentChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onSdkListSdkConsentChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onSdkListSdkConsentChanged", "(Ljava/lang/String;I)V", "GetOnSdkListSdkConsentChanged_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnSdkListSdkConsentChanged (string? p0, int p1)
		{
			// One local reference is created for the string. The int needs none because JNI passes
			// primitives by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots follow (Ljava/lang/String;I)V, with the string reference first and the
				// int second. Swapping them would hand JNI an int where it expects an object
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The virtual dispatch rule here is the same as for the other forwarding methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSdkListSdkConsentChanged.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Releases the single local reference. p1 needs no cleanup.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cache for onShowBanner. The field name encodes the nested Java display-reason class from
		/// the JNI signature.
		/// </summary>
		static Delegate? cb_onShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPL_V, the same delegate shape as the string callbacks, because any
		/// Java object arrives as a single reference.
		/// </summary>
		static Delegate GetOnShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler ()
		{
			if (cb_onShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ == null)
				cb_onShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_);
			return cb_onShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_;
		}

		static void n_OnShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the string callbacks, the argument stays a Java object. GetObject returns an
			// existing managed peer or builds one, and it gives null for a null reference, so the
			// override's parameter is nullable.
			global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason? p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnShowBanner (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onShowBanner' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.Public.OTUIDisplayReason.OTUIDisplayReason']]"
		[Register ("onShowBanner", "(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", "GetOnShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler")]
		public abstract void OnShowBanner (global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason? p0);

		/// <summary>
		/// Cache for onShowPreferenceCenter, which takes the same display-reason argument as
		/// onShowBanner.
		/// </summary>
		static Delegate? cb_onShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_;
#pragma warning disable 0169
		static Delegate GetOnShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler ()
		{
			if (cb_onShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ == null)
				cb_onShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_);
			return cb_onShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_;
		}

		static void n_OnShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the display-reason reference the same way as OnShowBanner does, with
			// DoNotTransfer leaving the Java caller's reference in place.
			global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason? p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnShowPreferenceCenter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onShowPreferenceCenter' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.Public.OTUIDisplayReason.OTUIDisplayReason']]"
		[Register ("onShowPreferenceCenter", "(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", "GetOnShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler")]
		public abstract void OnShowPreferenceCenter (global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason? p0);

		/// <summary>
		/// Cache for onShowSdkList, which maps to a virtual member with a Java body.
		/// </summary>
		static Delegate? cb_onShowSdkList;
#pragma warning disable 0169
		static Delegate GetOnShowSdkListHandler ()
		{
			if (cb_onShowSdkList == null)
				cb_onShowSdkList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnShowSdkList);
			return cb_onShowSdkList;
		}

		static void n_OnShowSdkList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnShowSdkList ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onShowSdkList' and count(parameter)=0]"
		[Register ("onShowSdkList", "()V", "GetOnShowSdkListHandler")]
		public virtual unsafe void OnShowSdkList ()
		{
			// Forwards to Java's onShowSdkList with no arguments, and it is reached when a
			// subclass calls the base method or does not override it.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onShowSdkList.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for onShowVendorList, which maps to an abstract member.
		/// </summary>
		static Delegate? cb_onShowVendorList;
#pragma warning disable 0169
		static Delegate GetOnShowVendorListHandler ()
		{
			if (cb_onShowVendorList == null)
				cb_onShowVendorList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnShowVendorList);
			return cb_onShowVendorList;
		}

		static void n_OnShowVendorList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnShowVendorList ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onShowVendorList' and count(parameter)=0]"
		[Register ("onShowVendorList", "()V", "GetOnShowVendorListHandler")]
		public abstract void OnShowVendorList ();

		/// <summary>
		/// Cache for onVendorConfirmChoices.
		/// </summary>
		static Delegate? cb_onVendorConfirmChoices;
#pragma warning disable 0169
		static Delegate GetOnVendorConfirmChoicesHandler ()
		{
			if (cb_onVendorConfirmChoices == null)
				cb_onVendorConfirmChoices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnVendorConfirmChoices);
			return cb_onVendorConfirmChoices;
		}

		static void n_OnVendorConfirmChoices (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnVendorConfirmChoices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorConfirmChoices' and count(parameter)=0]"
		[Register ("onVendorConfirmChoices", "()V", "GetOnVendorConfirmChoicesHandler")]
		public abstract void OnVendorConfirmChoices ();

		/// <summary>
		/// Cache for onVendorListAcceptAll, which maps to a virtual member.
		/// </summary>
		static Delegate? cb_onVendorListAcceptAll;
#pragma warning disable 0169
		static Delegate GetOnVendorListAcceptAllHandler ()
		{
			if (cb_onVendorListAcceptAll == null)
				cb_onVendorListAcceptAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnVendorListAcceptAll);
			return cb_onVendorListAcceptAll;
		}

		static void n_OnVendorListAcceptAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnVendorListAcceptAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorListAcceptAll' and count(parameter)=0]"
		[Register ("onVendorListAcceptAll", "()V", "GetOnVendorListAcceptAllHandler")]
		public virtual unsafe void OnVendorListAcceptAll ()
		{
			// With no arguments to marshal, the only work here is the virtual or non-virtual Java
			// call chosen by the runtime type of this object.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onVendorListAcceptAll.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for onVendorListRejectAll, which maps to a virtual member.
		/// </summary>
		static Delegate? cb_onVendorListRejectAll;
#pragma warning disable 0169
		static Delegate GetOnVendorListRejectAllHandler ()
		{
			if (cb_onVendorListRejectAll == null)
				cb_onVendorListRejectAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnVendorListRejectAll);
			return cb_onVendorListRejectAll;
		}

		static void n_OnVendorListRejectAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnVendorListRejectAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorListRejectAll' and count(parameter)=0]"
		[Register ("onVendorListRejectAll", "()V", "GetOnVendorListRejectAllHandler")]
		public virtual unsafe void OnVendorListRejectAll ()
		{
			// Mirrors OnVendorListAcceptAll with the reject-all Java method key.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onVendorListRejectAll.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// First of two onVendorListVendorConsentChanged overloads. Each overload has its own cache
		/// field and getter, and their names carry the JNI signature, so the two Java methods
		/// register separately.
		/// </summary>
		static Delegate? cb_onVendorListVendorConsentChanged_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnVendorListVendorConsentChanged_Ljava_lang_String_IHandler ()
		{
			if (cb_onVendorListVendorConsentChanged_Ljava_lang_String_I == null)
				cb_onVendorListVendorConsentChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnVendorListVendorConsentChanged_Ljava_lang_String_I);
			return cb_onVendorListVendorConsentChanged_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the (String, int) pair and calls the two-argument abstract overload.
		/// </summary>
		static void n_OnVendorListVendorConsentChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVendorListVendorConsentChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorListVendorConsentChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onVendorListVendorConsentChanged", "(Ljava/lang/String;I)V", "GetOnVendorListVendorConsentChanged_Ljava_lang_String_IHandler")]
		public abstract void OnVendorListVendorConsentChanged (string? p0, int p1);

		/// <summary>
		/// Cache for the three-argument overload (String, String, int), which is virtual rather
		/// than abstract.
		/// </summary>
		static Delegate? cb_onVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Both strings arrive as separate references and are copied independently, and either one
		/// may be null.
		/// </summary>
		static void n_OnVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// C# overload resolution picks the three-argument virtual method here because of the
			// argument count.
			__this.OnVendorListVendorConsentChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorListVendorConsentChanged' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onVendorListVendorConsentChanged", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnVendorListVendorConsentChanged_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnVendorListVendorConsentChanged ([global::Android.Runtime.StringDef (Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode", Fields=new string[] { "Google", "Iab", "General" })] string? p0, string? p1, int p2)
		{
			// Each string gets its own Java local reference, and p0 carries one of the list-mode
			// names given in the StringDef attribute.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots in the order (Ljava/lang/String;Ljava/lang/String;I)V: p0 reference,
				// p1 reference, then p2 by value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onVendorListVendorConsentChanged.(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Both local references are released after the call, and the int needs no cleanup.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cache for onVendorListVendorLegitimateInterestChanged (String, int), which maps to an
		/// abstract member.
		/// </summary>
		static Delegate? cb_onVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnVendorListVendorLegitimateInterestChanged_Ljava_lang_String_IHandler ()
		{
			if (cb_onVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I == null)
				cb_onVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I);
			return cb_onVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same conversion as the vendor-consent two-argument callback, ending in the
		/// legitimate-interest override.
		/// </summary>
		static void n_OnVendorListVendorLegitimateInterestChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVendorListVendorLegitimateInterestChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/method[@name='onVendorListVendorLegitimateInterestChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onVendorListVendorLegitimateInterestChanged", "(Ljava/lang/String;I)V", "GetOnVendorListVendorLegitimateInterestChanged_Ljava_lang_String_IHandler")]
		public abstract void OnVendorListVendorLegitimateInterestChanged (string? p0, int p1);

		/// <summary>
		/// Raw handle of the Java class resolved by _members. The new modifier hides the base
		/// member of the same name, so code in this type gets this class rather than
		/// java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members table to the base Java.Lang.Object, which uses it to find
		/// methods and constructors for this type. It is kept out of debugger and editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle and managed type that are compared with the instance's runtime
		/// type to decide whether a call goes out virtually or non-virtually. Both come from
		/// _members.
		/// </summary>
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
		/// Used when a managed wrapper is needed for an existing Java object, as GetObject does in
		/// the callbacks above. transfer tells the base class whether to take over javaReference.
		/// </summary>
		protected OTEventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public']/class[@name='OTEventListener']/constructor[@name='OTEventListener' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OTEventListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object was built first and this managed object
			// was created to match it. Making a second Java instance then would leave the pair
			// mismatched, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() rather than typeof(OTEventListener) makes a subclass
				// create its own Java class, and that class's overrides route back into the
				// managed methods. null means the ()V constructor receives no arguments.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Hands the new local reference to this object. The handle is set before
				// FinishCreateInstance runs the Java constructor, so a callback made during that
				// constructor can already find this managed peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Shared descriptor pairing the Java class name with this managed type. As a static
		/// readonly initializer, it is set when the type initializes, before any constructor,
		/// property or forwarding method reads it. The class name must match the type's Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/OTEventListener", typeof (OTEventListener));
	}
}
