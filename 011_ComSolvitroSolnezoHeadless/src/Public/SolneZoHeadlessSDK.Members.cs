/*
 * Binds the Java class SolneZoHeadlessSDK to a managed peer type and holds the state its other
 * partial halves share. The static _members table resolves Java fields and methods by the
 * registered class name, and every instance reports that same table. One static delegate slot
 * exists per overridable Java method overload, named after the method and its JNI parameter
 * signature, so the binding can connect a Java call to managed code through the slot that matches
 * the overload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public
{
	/// <summary>
	/// The head of the SDK class the other halves share: its Java class, its peer members, the
	/// wrapping constructor, and the cached marshal delegates of its overridable methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK", DoNotGenerateAcw=true)]
	public partial class SolneZoHeadlessSDK : global::Java.Lang.Object
	{
		/// <summary>
		/// The class name here must match the Register attribute above, since lookups go by this
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK", typeof (SolneZoHeadlessSDK));

		/// <summary>
		/// Every instance hands back the one static table, so member lookup is done per class, not
		/// per object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the managed type bound to this Java class, which the binding runtime compares
		/// with an instance's actual type when dispatching calls.
		/// </summary>
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The only constructor here wraps an existing Java handle; it does not create a Java SDK
		/// object.
		/// </summary>
		protected SolneZoHeadlessSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
		/// <summary>
		/// Slot names join cb_, the Java method name and its JNI parameter types with separators
		/// turned into underscores; an L prefix with a trailing underscore marks an object type, so
		/// this overload takes a FragmentActivity and an OTEventListener.
		/// </summary>
		static Delegate? cb_addEventListener_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_OTEventListener_;
		static Delegate? cb_addEventListener_Lcom_solvitro_solnezo_headless_Public_OTEventListener_;
		static Delegate? cb_appendCustomDataElements_Lorg_json_JSONObject_;
		static Delegate? cb_callSetupUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
		static Delegate? cb_callShowConsentPreferencesUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
		static Delegate? cb_callShowPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
		static Delegate? cb_clearOTSDKConfigurationData;
		static Delegate? cb_clearOTSDKData;
		/// <summary>
		/// Two overloads of deleteProfile get two slots: this one takes a String, the next adds an
		/// OTCallback.
		/// </summary>
		static Delegate? cb_deleteProfile_Ljava_lang_String_;
		static Delegate? cb_deleteProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_dismissUI_Landroidx_fragment_app_FragmentActivity_;
		static Delegate? cb_getConsentStatusForGroupId_Ljava_lang_String_;
		static Delegate? cb_getConsentStatusForGroupId_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_getConsentStatusForSDKId_Ljava_lang_String_;
		static Delegate? cb_getOtVendorUtils;
		static Delegate? cb_getPreferenceCenterData;
		static Delegate? cb_getPurposeConsentLocal_Ljava_lang_String_;
		static Delegate? cb_getPurposeLegitInterestLocal_Ljava_lang_String_;
		static Delegate? cb_getUCPurposeConsent_Ljava_lang_String_;
		static Delegate? cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_getUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_getUCPurposeData;
		static Delegate? cb_getUcpHandler;
		static Delegate? cb_getVendorCount_Ljava_lang_String_;
		static Delegate? cb_getVendorDetails_I;
		static Delegate? cb_getVendorDetails_Ljava_lang_String_I;
		static Delegate? cb_getVendorDetails_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_getVendorListData_Ljava_lang_String_;
		static Delegate? cb_getVendorListUI;
		static Delegate? cb_getVendorListUI_Ljava_lang_String_;
		static Delegate? cb_isBannerShown_Landroid_content_Context_;
		static Delegate? cb_isOTUIPresent_Landroidx_fragment_app_FragmentActivity_;
		static Delegate? cb_loadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_Z;
		static Delegate? cb_optIntoSaleOfData;
		static Delegate? cb_optOutOfSaleOfData;
		static Delegate? cb_reInitVendorArray;
		static Delegate? cb_reInitiateLocalVariable;
		static Delegate? cb_refreshUI_Landroidx_appcompat_app_AppCompatActivity_;
		static Delegate? cb_refreshUI_Landroidx_fragment_app_FragmentActivity_;
		static Delegate? cb_renameProfile_Lcom_solvitro_solnezo_headless_Public_DataModel_OTRenameProfileParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_renameProfile_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_resetUpdatedConsent;
		/// <summary>
		/// The trailing Z is the JNI code for boolean, so this slot belongs to
		/// saveAllowAll(boolean).
		/// </summary>
		static Delegate? cb_saveAllowAll_Z;
		static Delegate? cb_showConsentPurposesUI_Landroidx_fragment_app_FragmentActivity_;
		static Delegate? cb_showConsentUI_Landroidx_fragment_app_FragmentActivity_ILcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_Lcom_solvitro_solnezo_headless_Public_OTConsentUICallback_;
		static Delegate? cb_showPreferenceCenterUI_Landroidx_appcompat_app_AppCompatActivity_;
		static Delegate? cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_;
		static Delegate? cb_showPreferenceCenterUI_Landroidx_fragment_app_FragmentActivity_Lcom_solvitro_solnezo_headless_Public_DataModel_OTConfiguration_;
		static Delegate? cb_startOtSdkNetworkCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		/// <summary>
		/// This startSDK overload takes three Strings, OTSdkParams and an OTCallback; the next
		/// differs only by a boolean before the callback.
		/// </summary>
		static Delegate? cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_DataModel_OTSdkParams_ZLcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_switchUserProfile_Ljava_lang_String_;
		static Delegate? cb_switchUserProfile_Ljava_lang_String_Lcom_solvitro_solnezo_headless_Public_OTCallback_;
		static Delegate? cb_updateAllSDKConsentStatus_Lorg_json_JSONArray_Z;
		static Delegate? cb_updateAllVendorsConsentLocal_Ljava_lang_String_Z;
		/// <summary>
		/// ZZ means two booleans follow the String, which sets this overload apart from the one
		/// just above it.
		/// </summary>
		static Delegate? cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ;
		static Delegate? cb_updateAllVendorsConsentLocal_Z;
		static Delegate? cb_updatePurposeConsent_Ljava_lang_String_Z;
		static Delegate? cb_updatePurposeConsent_Ljava_lang_String_ZZ;
		static Delegate? cb_updatePurposeLegitInterest_Ljava_lang_String_Z;
		static Delegate? cb_updateSDKConsentStatus_Ljava_lang_String_Z;
		static Delegate? cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate? cb_updateUCPurposeConsent_Ljava_lang_String_Ljava_lang_String_Z;
		/// <summary>
		/// Three updateUCPurposeConsent overloads differ only in how many Strings come before the
		/// boolean, one, two or three.
		/// </summary>
		static Delegate? cb_updateUCPurposeConsent_Ljava_lang_String_Z;
		static Delegate? cb_updateVendorConsent_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate? cb_updateVendorConsent_Ljava_lang_String_Z;
#pragma warning restore 0169
	}
}
