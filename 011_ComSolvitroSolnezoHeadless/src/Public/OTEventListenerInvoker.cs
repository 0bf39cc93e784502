/*
 * Wraps a Java object that implements the consent event listener interface so managed code can
 * call it through its JNI handle. Each override packs its arguments into a stack-allocated
 * JniArgumentValue array and passes them to the shared static _members table, which invokes the
 * Java method by name and JNI signature. String arguments become local Java string references that
 * are released in a finally block. Object arguments are passed as their handle and kept alive
 * until the call returns. The only shared state is the read-only _members table, so the calls can
 * come in any order.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason;

namespace Com.Solvitro.Solnezo.Headless.Public
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper class is produced for this type,
	/// because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/OTEventListener", DoNotGenerateAcw=true)]
	internal class OTEventListenerInvoker : global::Com.Solvitro.Solnezo.Headless.Public.OTEventListener {
		/// <summary>
		/// Returns the shared _members table, so method lookups resolve against the Java listener
		/// interface rather than against a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the managed peer type that _members records, so this value and JniPeerMembers
		/// come from the same table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer says whether the handle
		/// is borrowed or whether a local or global reference is adopted.
		/// </summary>
		public OTEventListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One instance per type, created once; it caches the JNI method IDs that each override
		/// looks up with its "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/Public/OTEventListener", typeof (OTEventListenerInvoker));

		/// <summary>
		/// The StringDef attribute documents that p0 is expected to be one of the listed
		/// interaction-type names; the code itself does not check this.
		/// </summary>
		[global::Android.Runtime.Register ("allSDKViewsDismissed", "(Ljava/lang/String;)V", "GetAllSDKViewsDismissed_Ljava_lang_String_Handler")]
		public override unsafe void AllSDKViewsDismissed ([global::Android.Runtime.StringDefAttribute ( Type = "Com.Solvitro.Solnezo.Headless.Public.OTConsentInteractionType", Fields = new string[] { "BannerAllowAll", "BannerRejectAll", "BannerClose", "BannerContinueWithoutAccepting", "PcAllowAll", "PcRejectAll", "PcConfirm", "PcClose", "VendorListConfirm", "BannerBack", "VendorListAllowAll", "VendorListRejectAll", "SdkListAllowAll", "SdkListRejectAll", "SdkListConfirm", "VendorListClose", "PreferenceCenterContinueWithoutAccepting", "VendorListContinueWithoutAccepting", "SdkListClose", "SdkListContinueWithoutAccepting", "PreferenceCenterClose", "UcPcConfirm", "GoogleAdsConfirm", "GoogleAdsOptOut", "SyncProfile" } )] string p0)
		{
			// Creates a JNI local reference for the string before the try block, so the finally
			// block below always has a value to release.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One slot for the single argument; stack memory is enough because the pointer is
				// only used during the synchronous call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key must match the Java method name and descriptor exactly, or the method
				// lookup fails at runtime.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("allSDKViewsDismissed.(Ljava/lang/String;)V", this, __args);
			} finally {
				// The local reference is deleted even if the Java method throws, because JNI local
				// reference tables are limited and would otherwise fill up while a long-running
				// native frame stays active.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Calls the Java method that takes no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("onBannerClickedAcceptAll", "()V", "GetOnBannerClickedAcceptAllHandler")]
		public override unsafe void OnBannerClickedAcceptAll ()
		{
			// The finally block is empty because there are no native arguments to release.
			try {
				// A null argument pointer is passed because the "()V" descriptor declares no
				// parameters.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onBannerClickedAcceptAll.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onBannerClickedRejectAll", "()V", "GetOnBannerClickedRejectAllHandler")]
		public override unsafe void OnBannerClickedRejectAll ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onBannerClickedRejectAll.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onHideBanner", "()V", "GetOnHideBannerHandler")]
		public override unsafe void OnHideBanner ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onHideBanner.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onHidePreferenceCenter", "()V", "GetOnHidePreferenceCenterHandler")]
		public override unsafe void OnHidePreferenceCenter ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onHidePreferenceCenter.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onHideVendorList", "()V", "GetOnHideVendorListHandler")]
		public override unsafe void OnHideVendorList ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onHideVendorList.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onPreferenceCenterAcceptAll", "()V", "GetOnPreferenceCenterAcceptAllHandler")]
		public override unsafe void OnPreferenceCenterAcceptAll ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPreferenceCenterAcceptAll.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onPreferenceCenterConfirmChoices", "()V", "GetOnPreferenceCenterConfirmChoicesHandler")]
		public override unsafe void OnPreferenceCenterConfirmChoices ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPreferenceCenterConfirmChoices.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Forwards a string identifier and an int value to Java, for example p0 "X" with p1 1
		/// becomes a jstring and a jint.
		/// </summary>
		[global::Android.Runtime.Register ("onPreferenceCenterPurposeConsentChanged", "(Ljava/lang/String;I)V", "GetOnPreferenceCenterPurposeConsentChanged_Ljava_lang_String_IHandler")]
		public override unsafe void OnPreferenceCenterPurposeConsentChanged (string p0, int p1)
		{
			// Only the string needs conversion; the int is passed by value as a jint and needs no
			// cleanup.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Two slots, in the same order as the descriptor "(Ljava/lang/String;I)V": the
				// string first, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPreferenceCenterPurposeConsentChanged.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// The finally block releases only the string, because p1 holds no reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same argument layout and cleanup as OnPreferenceCenterPurposeConsentChanged, but it
		/// targets the legitimate-interest Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onPreferenceCenterPurposeLegitimateInterestChanged", "(Ljava/lang/String;I)V", "GetOnPreferenceCenterPurposeLegitimateInterestChanged_Ljava_lang_String_IHandler")]
		public override unsafe void OnPreferenceCenterPurposeLegitimateInterestChanged (string p0, int p1)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPreferenceCenterPurposeLegitimateInterestChanged.(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("onPreferenceCenterRejectAll", "()V", "GetOnPreferenceCenterRejectAllHandler")]
		public override unsafe void OnPreferenceCenterRejectAll ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPreferenceCenterRejectAll.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Takes a Java-backed managed object, so the call passes its existing handle instead of
		/// creating a new reference.
		/// </summary>
		[global::Android.Runtime.Register ("onShowBanner", "(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", "GetOnShowBanner_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler")]
		public override unsafe void OnShowBanner (global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// cast to Java.Lang.Object exposes the handle of the wrapped Java instance.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onShowBanner.(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", this, __args);
			} finally {
				// After the handle is read, nothing else keeps p0 reachable; KeepAlive stops the
				// garbage collector from finalizing it and releasing its handle before Java has
				// used the argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes its argument the same way as OnShowBanner, but invokes the preference-center
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("onShowPreferenceCenter", "(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", "GetOnShowPreferenceCenter_Lcom_solvitro_solnezo_headless_Public_OTUIDisplayReason_OTUIDisplayReason_Handler")]
		public override unsafe void OnShowPreferenceCenter (global::Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason.OTUIDisplayReason p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onShowPreferenceCenter.(Lcom/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReason;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Calls the Java method with no arguments, like the other "()V" overrides.
		/// </summary>
		[global::Android.Runtime.Register ("onShowVendorList", "()V", "GetOnShowVendorListHandler")]
		public override unsafe void OnShowVendorList ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onShowVendorList.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls the Java method with no arguments, like the other "()V" overrides.
		/// </summary>
		[global::Android.Runtime.Register ("onVendorConfirmChoices", "()V", "GetOnVendorConfirmChoicesHandler")]
		public override unsafe void OnVendorConfirmChoices ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onVendorConfirmChoices.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same string-and-int layout as the preference-center overrides, but invokes the
		/// vendor-list consent method.
		/// </summary>
		[global::Android.Runtime.Register ("onVendorListVendorConsentChanged", "(Ljava/lang/String;I)V", "GetOnVendorListVendorConsentChanged_Ljava_lang_String_IHandler")]
		public override unsafe void OnVendorListVendorConsentChanged (string p0, int p1)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// The argument order must match "(Ljava/lang/String;I)V"; swapping the slots would
				// pass an int where Java expects an object reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onVendorListVendorConsentChanged.(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same string-and-int layout, invoking the vendor-list legitimate-interest method.
		/// </summary>
		[global::Android.Runtime.Register ("onVendorListVendorLegitimateInterestChanged", "(Ljava/lang/String;I)V", "GetOnVendorListVendorLegitimateInterestChanged_Ljava_lang_String_IHandler")]
		public override unsafe void OnVendorListVendorLegitimateInterestChanged (string p0, int p1)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onVendorListVendorLegitimateInterestChanged.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// The local string reference is released even if the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
