/*
 * Binds a Java class whose fields hold IABTCF_ keys, exposing each one as a C# const whose Java
 * field name is given in [Register]. The plumbing is the same as in the GPP key class: _members
 * finds the Java class by its JNI name, the threshold members serve the base Java.Lang.Object, and
 * the internal constructor wraps existing Java instances. Most of these keys have a counterpart in
 * that class under the IABGPP_TCFEU2_ prefix, such as IABTCF_CmpSdkID and IABGPP_TCFEU2_CmpSdkID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.Keys
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']"
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Keys/OTIABTCFKeys", DoNotGenerateAcw=true)]
	public sealed partial class OTIABTCFKeys : global::Java.Lang.Object {
		/// <summary>
		/// Static access to the Java class handle, resolved from the JNI name OTIABTCFKeys.
		/// _members keeps the reference alive and owns it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Shares one handle with ThresholdClass, so the two cannot drift apart.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from debuggers and editor completion only; behavior is unchanged.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every instance shares this one static object for JNI access to the class.
			get { return _members; }
		}

		/// <summary>
		/// Used by the base class for non-virtual JNI calls when the runtime type matches
		/// ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The class is sealed, so an instance's runtime type always equals this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This is the typeof given to XAPeerMembers, matching ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer decides who owns
		/// javaReference. Being internal, it blocks new from outside the assembly.
		/// </summary>
		internal OTIABTCFKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The static initializer sets this before any member above reads it. The constants below
		/// are literals compiled into each caller and are read without JNI. Some names differ from
		/// their values, so search by value: IabtcfAddTlConsent holds IABTCF_AddtlConsent, and
		/// IabtcfAdvertiserConsentMode holds IABTCF_EnableAdvertiserConsentMode.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/Public/Keys/OTIABTCFKeys", typeof (OTIABTCFKeys));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_ADD_TL_CONSENT']"
		[Register ("IABTCF_ADD_TL_CONSENT")]
		public const string IabtcfAddTlConsent = (string) "IABTCF_AddtlConsent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_ADVERTISER_CONSENT_MODE']"
		[Register ("IABTCF_ADVERTISER_CONSENT_MODE")]
		public const string IabtcfAdvertiserConsentMode = (string) "IABTCF_EnableAdvertiserConsentMode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_CMPSDKID']"
		[Register ("IABTCF_CMPSDKID")]
		public const string IabtcfCmpsdkid = (string) "IABTCF_CmpSdkID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_CMPSDKVERSION']"
		[Register ("IABTCF_CMPSDKVERSION")]
		public const string IabtcfCmpsdkversion = (string) "IABTCF_CmpSdkVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_GDPRAPPLIES']"
		[Register ("IABTCF_GDPRAPPLIES")]
		public const string IabtcfGdprapplies = (string) "IABTCF_gdprApplies";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_POLICYVERSION']"
		[Register ("IABTCF_POLICYVERSION")]
		public const string IabtcfPolicyversion = (string) "IABTCF_PolicyVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERCC']"
		[Register ("IABTCF_PUBLISHERCC")]
		public const string IabtcfPublishercc = (string) "IABTCF_PublisherCC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERCONSENT']"
		[Register ("IABTCF_PUBLISHERCONSENT")]
		public const string IabtcfPublisherconsent = (string) "IABTCF_PublisherConsent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERCUSTOMPURPOSESCONSENTS']"
		[Register ("IABTCF_PUBLISHERCUSTOMPURPOSESCONSENTS")]
		public const string IabtcfPublishercustompurposesconsents = (string) "IABTCF_PublisherCustomPurposesConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERCUSTOMPURPOSESLEGITIMATEINTERESTS']"
		[Register ("IABTCF_PUBLISHERCUSTOMPURPOSESLEGITIMATEINTERESTS")]
		public const string IabtcfPublishercustompurposeslegitimateinterests = (string) "IABTCF_PublisherCustomPurposesLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERLEGITIMATEINTERESTS']"
		[Register ("IABTCF_PUBLISHERLEGITIMATEINTERESTS")]
		public const string IabtcfPublisherlegitimateinterests = (string) "IABTCF_PublisherLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PUBLISHERRESTRICTIONS']"
		[Register ("IABTCF_PUBLISHERRESTRICTIONS")]
		public const string IabtcfPublisherrestrictions = (string) "IABTCF_PublisherRestrictions";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PURPOSECONSENTS']"
		[Register ("IABTCF_PURPOSECONSENTS")]
		public const string IabtcfPurposeconsents = (string) "IABTCF_PurposeConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PURPOSELEGITIMATEINTERESTS']"
		[Register ("IABTCF_PURPOSELEGITIMATEINTERESTS")]
		public const string IabtcfPurposelegitimateinterests = (string) "IABTCF_PurposeLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_PURPOSEONETREATMENT']"
		[Register ("IABTCF_PURPOSEONETREATMENT")]
		public const string IabtcfPurposeonetreatment = (string) "IABTCF_PurposeOneTreatment";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_SPECIALFEATURESOPTINS']"
		[Register ("IABTCF_SPECIALFEATURESOPTINS")]
		public const string IabtcfSpecialfeaturesoptins = (string) "IABTCF_SpecialFeaturesOptIns";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_TCSTRING']"
		[Register ("IABTCF_TCSTRING")]
		public const string IabtcfTcstring = (string) "IABTCF_TCString";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_USENONSTANDARDSTACKS']"
		[Register ("IABTCF_USENONSTANDARDSTACKS")]
		public const string IabtcfUsenonstandardstacks = (string) "IABTCF_UseNonStandardStacks";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_USENONSTANDARDTEXTS']"
		[Register ("IABTCF_USENONSTANDARDTEXTS")]
		public const string IabtcfUsenonstandardtexts = (string) "IABTCF_UseNonStandardTexts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_VENDORCONSENTS']"
		[Register ("IABTCF_VENDORCONSENTS")]
		public const string IabtcfVendorconsents = (string) "IABTCF_VendorConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTIABTCFKeys']/field[@name='IABTCF_VENDORLEGITIMATEINTERESTS']"
		[Register ("IABTCF_VENDORLEGITIMATEINTERESTS")]
		public const string IabtcfVendorlegitimateinterests = (string) "IABTCF_VendorLegitimateInterests";
	}
}
