/*
 * Exposes to C# a fixed set of string keys published as fields of a bound Java class: each Java
 * field is named in a [Register] attribute, and its value is repeated as a C# const literal. The
 * class only wraps the Java type. _members is built from the JNI class name and supplies the class
 * handle and the managed type. The overrides hand these to the base Java.Lang.Object. The internal
 * constructor lets the runtime wrap Java instances that already exist. Callers read the constants
 * directly, with no instance and no JNI call. Section entries are shaped like IABGPP_8_String, and
 * per-field entries like IABGPP_TCFEU2_CmpSdkID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.Keys
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']"
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Keys/OTGppKeys", DoNotGenerateAcw=true)]
	public sealed partial class OTGppKeys : global::Java.Lang.Object {
		/// <summary>
		/// Gives static code the raw JNI handle of the Java class without needing an instance. The
		/// handle comes from the peer type that _members resolves from the name
		/// com/solvitro/solnezo/headless/Public/Keys/OTGppKeys. _members owns the reference, so
		/// callers use it as is and must not delete or release it.
		/// </summary>
		internal static IntPtr class_ref {
			// The getter caches nothing of its own, and every read goes through _members. After
			// _members has resolved the class once, repeated reads just return the stored handle.
			get {
				// This is the same handle that ThresholdClass returns, so the two always name one
				// Java class. Changing the JNI name passed to XAPeerMembers moves both together.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The two browsable attributes keep this plumbing out of debugger views and editor
		/// completion. They have no effect at run time, so removing them only exposes the member to
		/// tooling.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the one static peer-members object, so every wrapper instance of this type
			// shares a single Java class lookup instead of making its own. The Java.Interop
			// runtime reaches this type's Java side through the object returned here. It therefore
			// has to describe this class, not the base java.lang.Object.
			get { return _members; }
		}

		/// <summary>
		/// The base class compares an instance's runtime type with ThresholdType to choose between
		/// a virtual JNI call and a non-virtual call against this class handle. For that choice to
		/// work, the handle must point at this bound Java class rather than at java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the handle held by _members, not a new local reference. The caller therefore
			// owns nothing and has nothing to free.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The class is sealed, so GetType() on any instance always equals the type returned here.
		/// The base therefore always takes the path for the exact bound type and never the path
		/// meant for managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(OTGppKeys) passed to XAPeerMembers when _members is
			// built. This value and ThresholdClass therefore describe the same pairing of managed
			// type and Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor: the runtime calls it to wrap a Java object that already exists.
		/// javaReference is that object's JNI reference. transfer says whether the wrapper takes
		/// over the reference (TransferLocalRef lets the base keep its own reference and free the
		/// local one) or leaves it with the caller (DoNotTransfer). This is the only constructor
		/// and it is internal, so code outside this assembly cannot create instances with new. The
		/// constants need no instance in any case.
		/// </summary>
		internal OTGppKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// _members pairs the JNI name with the managed type. The static initializer sets it before
		/// class_ref or the overrides first read it, even though it is declared after them. The
		/// constants below are C# const literals: the compiler copies each value into every caller,
		/// reading one touches no JNI, and a changed value reaches callers only when they are
		/// recompiled. Match by value, not name. IabGppPublisherRestriction1 holds
		/// IABGPP_TCFEU2_PublisherRestrictions1, with a plural its name lacks, and IabGppUsp1String
		/// holds IABGPP_6_String, unlike the other USP1 keys.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/Public/Keys/OTGppKeys", typeof (OTGppKeys));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_CALIFORNIA_STRING']"
		[Register ("IAB_GPP_CALIFORNIA_STRING")]
		public const string IabGppCaliforniaString = (string) "IABGPP_8_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_CMPSDKID']"
		[Register ("IAB_GPP_CMPSDKID")]
		public const string IabGppCmpsdkid = (string) "IABGPP_TCFEU2_CmpSdkID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_CMPSDKVERSION']"
		[Register ("IAB_GPP_CMPSDKVERSION")]
		public const string IabGppCmpsdkversion = (string) "IABGPP_TCFEU2_CmpSdkVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_GDPRAPPLIES']"
		[Register ("IAB_GPP_GDPRAPPLIES")]
		public const string IabGppGdprapplies = (string) "IABGPP_TCFEU2_gdprApplies";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_GPP_SID']"
		[Register ("IAB_GPP_GPP_SID")]
		public const string IabGppGppSid = (string) "IABGPP_GppSID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_HDR_GPP_STRING']"
		[Register ("IAB_GPP_HDR_GPP_STRING")]
		public const string IabGppHdrGppString = (string) "IABGPP_HDR_GppString";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_HDR_SECTIONS']"
		[Register ("IAB_GPP_HDR_SECTIONS")]
		public const string IabGppHdrSections = (string) "IABGPP_HDR_Sections";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_HDR_VERSION']"
		[Register ("IAB_GPP_HDR_VERSION")]
		public const string IabGppHdrVersion = (string) "IABGPP_HDR_Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_POLICYVERSION']"
		[Register ("IAB_GPP_POLICYVERSION")]
		public const string IabGppPolicyversion = (string) "IABGPP_TCFEU2_PolicyVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERCC']"
		[Register ("IAB_GPP_PUBLISHERCC")]
		public const string IabGppPublishercc = (string) "IABGPP_TCFEU2_PublisherCC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERCONSENT']"
		[Register ("IAB_GPP_PUBLISHERCONSENT")]
		public const string IabGppPublisherconsent = (string) "IABGPP_TCFEU2_PublisherConsent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERCUSTOMPURPOSESCONSENTS']"
		[Register ("IAB_GPP_PUBLISHERCUSTOMPURPOSESCONSENTS")]
		public const string IabGppPublishercustompurposesconsents = (string) "IABGPP_TCFEU2_PublisherCustomPurposesConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERCUSTOMPURPOSESLEGITIMATEINTERESTS']"
		[Register ("IAB_GPP_PUBLISHERCUSTOMPURPOSESLEGITIMATEINTERESTS")]
		public const string IabGppPublishercustompurposeslegitimateinterests = (string) "IABGPP_TCFEU2_PublisherCustomPurposesLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERLEGITIMATEINTERESTS']"
		[Register ("IAB_GPP_PUBLISHERLEGITIMATEINTERESTS")]
		public const string IabGppPublisherlegitimateinterests = (string) "IABGPP_TCFEU2_PublisherLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHERRESTRICTIONS']"
		[Register ("IAB_GPP_PUBLISHERRESTRICTIONS")]
		public const string IabGppPublisherrestrictions = (string) "IABGPP_TCFEU2_PublisherRestrictions";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_1']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_1")]
		public const string IabGppPublisherRestriction1 = (string) "IABGPP_TCFEU2_PublisherRestrictions1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_10']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_10")]
		public const string IabGppPublisherRestriction10 = (string) "IABGPP_TCFEU2_PublisherRestrictions10";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_11']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_11")]
		public const string IabGppPublisherRestriction11 = (string) "IABGPP_TCFEU2_PublisherRestrictions11";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_2']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_2")]
		public const string IabGppPublisherRestriction2 = (string) "IABGPP_TCFEU2_PublisherRestrictions2";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_3']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_3")]
		public const string IabGppPublisherRestriction3 = (string) "IABGPP_TCFEU2_PublisherRestrictions3";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_4']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_4")]
		public const string IabGppPublisherRestriction4 = (string) "IABGPP_TCFEU2_PublisherRestrictions4";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_5']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_5")]
		public const string IabGppPublisherRestriction5 = (string) "IABGPP_TCFEU2_PublisherRestrictions5";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_6']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_6")]
		public const string IabGppPublisherRestriction6 = (string) "IABGPP_TCFEU2_PublisherRestrictions6";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_7']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_7")]
		public const string IabGppPublisherRestriction7 = (string) "IABGPP_TCFEU2_PublisherRestrictions7";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_8']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_8")]
		public const string IabGppPublisherRestriction8 = (string) "IABGPP_TCFEU2_PublisherRestrictions8";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PUBLISHER_RESTRICTION_9']"
		[Register ("IAB_GPP_PUBLISHER_RESTRICTION_9")]
		public const string IabGppPublisherRestriction9 = (string) "IABGPP_TCFEU2_PublisherRestrictions9";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PURPOSECONSENTS']"
		[Register ("IAB_GPP_PURPOSECONSENTS")]
		public const string IabGppPurposeconsents = (string) "IABGPP_TCFEU2_PurposeConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PURPOSELEGITIMATEINTERESTS']"
		[Register ("IAB_GPP_PURPOSELEGITIMATEINTERESTS")]
		public const string IabGppPurposelegitimateinterests = (string) "IABGPP_TCFEU2_PurposeLegitimateInterests";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_PURPOSEONETREATMENT']"
		[Register ("IAB_GPP_PURPOSEONETREATMENT")]
		public const string IabGppPurposeonetreatment = (string) "IABGPP_TCFEU2_PurposeOneTreatment";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_SPECIALFEATURESOPTINS']"
		[Register ("IAB_GPP_SPECIALFEATURESOPTINS")]
		public const string IabGppSpecialfeaturesoptins = (string) "IABGPP_TCFEU2_SpecialFeaturesOptIns";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_TCFEU2_STRING']"
		[Register ("IAB_GPP_TCFEU2_STRING")]
		public const string IabGppTcfeu2String = (string) "IABGPP_2_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USCO_STRING']"
		[Register ("IAB_GPP_USCO_STRING")]
		public const string IabGppUscoString = (string) "IABGPP_10_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USCT_STRING']"
		[Register ("IAB_GPP_USCT_STRING")]
		public const string IabGppUsctString = (string) "IABGPP_12_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USDE_STRING']"
		[Register ("IAB_GPP_USDE_STRING")]
		public const string IabGppUsdeString = (string) "IABGPP_17_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USENONSTANDARDSTACKS']"
		[Register ("IAB_GPP_USENONSTANDARDSTACKS")]
		public const string IabGppUsenonstandardstacks = (string) "IABGPP_TCFEU2_UseNonStandardStacks";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USENONSTANDARDTEXTS']"
		[Register ("IAB_GPP_USENONSTANDARDTEXTS")]
		public const string IabGppUsenonstandardtexts = (string) "IABGPP_TCFEU2_UseNonStandardTexts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USFL_STRING']"
		[Register ("IAB_GPP_USFL_STRING")]
		public const string IabGppUsflString = (string) "IABGPP_13_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USIA_STRING']"
		[Register ("IAB_GPP_USIA_STRING")]
		public const string IabGppUsiaString = (string) "IABGPP_18_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USMT_STRING']"
		[Register ("IAB_GPP_USMT_STRING")]
		public const string IabGppUsmtString = (string) "IABGPP_14_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USNE_STRING']"
		[Register ("IAB_GPP_USNE_STRING")]
		public const string IabGppUsneString = (string) "IABGPP_19_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USNH_STRING']"
		[Register ("IAB_GPP_USNH_STRING")]
		public const string IabGppUsnhString = (string) "IABGPP_20_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USNJ_STRING']"
		[Register ("IAB_GPP_USNJ_STRING")]
		public const string IabGppUsnjString = (string) "IABGPP_21_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USOR_STRING']"
		[Register ("IAB_GPP_USOR_STRING")]
		public const string IabGppUsorString = (string) "IABGPP_15_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USP1_LSPA_COVERED']"
		[Register ("IAB_GPP_USP1_LSPA_COVERED")]
		public const string IabGppUsp1LspaCovered = (string) "IABGPP_USP1_LSPACovered";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USP1_NOTICE']"
		[Register ("IAB_GPP_USP1_NOTICE")]
		public const string IabGppUsp1Notice = (string) "IABGPP_USP1_Notice";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USP1_OPT_OUT']"
		[Register ("IAB_GPP_USP1_OPT_OUT")]
		public const string IabGppUsp1OptOut = (string) "IABGPP_USP1_OptOut";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USP1_STRING']"
		[Register ("IAB_GPP_USP1_STRING")]
		public const string IabGppUsp1String = (string) "IABGPP_6_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USP1_VERSION']"
		[Register ("IAB_GPP_USP1_VERSION")]
		public const string IabGppUsp1Version = (string) "IABGPP_USP1_Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USTN_STRING']"
		[Register ("IAB_GPP_USTN_STRING")]
		public const string IabGppUstnString = (string) "IABGPP_22_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USTX_STRING']"
		[Register ("IAB_GPP_USTX_STRING")]
		public const string IabGppUstxString = (string) "IABGPP_16_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USUT_STRING']"
		[Register ("IAB_GPP_USUT_STRING")]
		public const string IabGppUsutString = (string) "IABGPP_11_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_USVA_STRING']"
		[Register ("IAB_GPP_USVA_STRING")]
		public const string IabGppUsvaString = (string) "IABGPP_9_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_US_NAT_STRING']"
		[Register ("IAB_GPP_US_NAT_STRING")]
		public const string IabGppUsNatString = (string) "IABGPP_7_String";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_VENDORCONSENTS']"
		[Register ("IAB_GPP_VENDORCONSENTS")]
		public const string IabGppVendorconsents = (string) "IABGPP_TCFEU2_VendorConsents";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Keys']/class[@name='OTGppKeys']/field[@name='IAB_GPP_VENDORLEGITIMATEINTERESTS']"
		[Register ("IAB_GPP_VENDORLEGITIMATEINTERESTS")]
		public const string IabGppVendorlegitimateinterests = (string) "IABGPP_TCFEU2_VendorLegitimateInterests";
	}
}
