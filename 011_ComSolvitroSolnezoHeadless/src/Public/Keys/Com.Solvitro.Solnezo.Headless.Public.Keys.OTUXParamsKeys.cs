/*
 * Exposes, as compile-time string constants, the keys for UI customization parameters that mirror
 * the fields of the Java class OTUXParamsKeys. Each constant carries a Register attribute naming
 * its Java field, and its managed name is that field name rewritten from upper case with
 * underscores, while its value is the key string itself. The class has no methods that call into
 * Java. The peer members (class_ref, JniPeerMembers, the Threshold properties and the internal
 * constructor) only let the runtime wrap an instance handed over from Java. Because the values are
 * const, they are copied into every assembly that uses them, so a changed value takes effect there
 * only after those callers are rebuilt.
 */
#pragma warning disable 1591

namespace Com.Solvitro.Solnezo.Headless.Public.Keys {
	/// <summary>
	/// DoNotGenerateAcw=true binds this sealed type to the existing Java class instead of producing
	/// a Java class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Keys/OTUXParamsKeys", DoNotGenerateAcw=true)]
	public sealed class OTUXParamsKeys : global::Java.Lang.Object {
		/// <summary>
		/// Static handle of the Java class, read from _members. The new modifier hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Unlike an interface invoker, this class keeps no per-instance class reference. The
			// threshold class is the static Java class handle.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. Because it is internal, managed
		/// callers outside the assembly cannot create instances, and the class serves as a holder
		/// for the constants below.
		/// </summary>
		internal OTUXParamsKeys (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Describes the Java class to the binding runtime; every peer property above reads from
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/Public/Keys/OTUXParamsKeys", typeof (OTUXParamsKeys));
		/// <summary>
		/// The Register name is the Java field name, while the value is the key string, and the two
		/// differ in wording: for example, OT_BANNER_THEME maps to bannerTheme.
		/// </summary>
		[global::Android.Runtime.Register ("OT_BANNER_THEME")]
		public const string OtBannerTheme = (string) "bannerTheme";

		[global::Android.Runtime.Register ("OT_GLOBAL_THEME")]
		public const string OtGlobalTheme = (string) "globalTheme";

		/// <summary>
		/// The value UIConfig starts with capitals, unlike the camel-case values around it, so it
		/// has to be written exactly as shown when keys are built or compared.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UI_CONFIG")]
		public const string OtUiConfig = (string) "UIConfig";

		/// <summary>
		/// The value ucPurposeTheme does not follow the constant's name, so code that looks for a
		/// key by its text must use the value, not the name.
		/// </summary>
		[global::Android.Runtime.Register ("OT_CONSENT_PREFERENCES_THEME")]
		public const string OtConsentPreferencesTheme = (string) "ucPurposeTheme";

		[global::Android.Runtime.Register ("OT_SDK_LIST_THEME")]
		public const string OtSdkListTheme = (string) "sdkListTheme";

		[global::Android.Runtime.Register ("OT_PREFERENCE_CENTER_THEME")]
		public const string OtPreferenceCenterTheme = (string) "preferenceCenterTheme";

		[global::Android.Runtime.Register ("OT_PURPOSE_DETAILS_THEME")]
		public const string OtPurposeDetailsTheme = (string) "purposeDetailsTheme";

		[global::Android.Runtime.Register ("OT_PERMISSION_CONSENT_THEME")]
		public const string OtPermissionConsentTheme = (string) "permissionConsentTheme";

		[global::Android.Runtime.Register ("OT_VENDOR_LIST_THEME")]
		public const string OtVendorListTheme = (string) "vendorListTheme";

		[global::Android.Runtime.Register ("OT_VENDOR_DETAILS_THEME")]
		public const string OtVendorDetailsTheme = (string) "vendorDetailsTheme";

		/// <summary>
		/// OtPageHeaderTheme and OtUxPageHeader both hold pageHeader, so a map keyed by either one
		/// has a single entry for both.
		/// </summary>
		[global::Android.Runtime.Register ("OT_PAGE_HEADER_THEME")]
		public const string OtPageHeaderTheme = (string) "pageHeader";

		/// <summary>
		/// From here on, most keys carry the OT_UX_ prefix and name single style properties or UI
		/// elements, such as colors, sizes, texts and buttons, rather than whole screen themes.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_BACKGROUND_COLOR")]
		public const string OtUxBackgroundColor = (string) "backgroundColor";

		[global::Android.Runtime.Register ("OT_UX_BORDER_WIDTH")]
		public const string OtUxBorderWidth = (string) "borderWidth";

		[global::Android.Runtime.Register ("OT_UX_BORDER_COLOR")]
		public const string OtUxBorderColor = (string) "borderColor";

		[global::Android.Runtime.Register ("OT_UX_BORDER_RADIUS")]
		public const string OtUxBorderRadius = (string) "borderRadius";

		[global::Android.Runtime.Register ("OT_UX_TITLE")]
		public const string OtUxTitle = (string) "title";

		[global::Android.Runtime.Register ("OT_UX_DESCRIPTION")]
		public const string OtUxDescription = (string) "description";

		[global::Android.Runtime.Register ("OT_UX_VENDOR")]
		public const string OtUxVendor = (string) "vendor";

		[global::Android.Runtime.Register ("OT_UX_ALLOW_ALL_TOGGLE_TEXT")]
		public const string OtUxAllowAllToggleText = (string) "allowAllToggleText";

		[global::Android.Runtime.Register ("OT_UX_HEIGHT")]
		public const string OtUxHeight = (string) "height";

		[global::Android.Runtime.Register ("OT_UX_WIDTH")]
		public const string OtUxWidth = (string) "width";

		[global::Android.Runtime.Register ("OT_UX_TEXT_ALIGNMENT")]
		public const string OtUxTextAlignment = (string) "textAlignment";

		[global::Android.Runtime.Register ("OT_UX_TEXT_COLOR")]
		public const string OtUxTextColor = (string) "textColor";

		[global::Android.Runtime.Register ("OT_UX_ACCEPT_ALL")]
		public const string OtUxAcceptAll = (string) "acceptAll";

		[global::Android.Runtime.Register ("OT_UX_REJECT_ALL")]
		public const string OtUxRejectAll = (string) "rejectAll";

		/// <summary>
		/// This value, confirmMyChoice, and the value of the VL variant below, confirmMyChoices,
		/// differ only by the final s, so the two keys are easy to confuse.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_CONFIRM_CHOICE")]
		public const string OtUxConfirmChoice = (string) "confirmMyChoice";

		[global::Android.Runtime.Register ("OT_UX_VL_CONFIRM_CHOICE")]
		public const string OtUxVlConfirmChoice = (string) "confirmMyChoices";

		[global::Android.Runtime.Register ("OT_UX_PRIVACY_NOTICE_BUTTON")]
		public const string OtUxPrivacyNoticeButton = (string) "privacyNotice";

		[global::Android.Runtime.Register ("OT_UX_FILTER_NAVIGATION_TEXT")]
		public const string OtUxFilterNavigationText = (string) "filterNavText";

		[global::Android.Runtime.Register ("OT_UX_FILTER_ITEM_TITLE_TEXT")]
		public const string OtUxFilterItemTitleText = (string) "filterItemTitle";

		[global::Android.Runtime.Register ("OT_UX_NAV_ITEM")]
		public const string OtUxNavItem = (string) "navItem";

		/// <summary>
		/// The value purposesAlwaysActiveStatus has a purposes prefix that the constant's name
		/// lacks; the same holds for purposesTitle below.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_TOGGLE_ALWAYS_ACTIVE_STATUS")]
		public const string OtUxToggleAlwaysActiveStatus = (string) "purposesAlwaysActiveStatus";

		[global::Android.Runtime.Register ("OT_UX_PURPOSE_TITLE")]
		public const string OtUxPurposeTitle = (string) "purposesTitle";

		[global::Android.Runtime.Register ("OT_UX_FILTER_SELECTION_COLOR")]
		public const string OtUxFilterSelectionColor = (string) "filterSelectionColor";

		[global::Android.Runtime.Register ("OT_UX_SELECTION_COLOR")]
		public const string OtUxSelectionColor = (string) "selectionColor";

		[global::Android.Runtime.Register ("OT_UX_TOGGLE_THUMB_COLOR_ON")]
		public const string OtUxToggleThumbColorOn = (string) "toggleThumbColorOn";

		[global::Android.Runtime.Register ("OT_UX_TOGGLE_THUMB_COLOR_OFF")]
		public const string OtUxToggleThumbColorOff = (string) "toggleThumbColorOff";

		[global::Android.Runtime.Register ("OT_UX_TOGGLE_TRACK_COLOR")]
		public const string OtUxToggleTrackColor = (string) "toggleTrackColor";

		[global::Android.Runtime.Register ("OT_UX_BACK_BUTTON_COLOR")]
		public const string OtUxBackButtonColor = (string) "backButtonColor";

		[global::Android.Runtime.Register ("OT_UX_CLEAR_BUTTON_COLOR")]
		public const string OtUxClearButtonColor = (string) "clearButtonColor";

		[global::Android.Runtime.Register ("OT_UX_CLOSE_BUTTON_COLOR")]
		public const string OtUxCloseButtonColor = (string) "closeButtonColor";

		[global::Android.Runtime.Register ("OT_UX_APPLY_FILTER_BUTTON")]
		public const string OtUxApplyFilterButton = (string) "applyFilter";

		[global::Android.Runtime.Register ("OT_UX_CANCEL_CONSENT_BUTTON")]
		public const string OtUxCancelConsentButton = (string) "cancelConsent";

		[global::Android.Runtime.Register ("OT_UX_GIVE_CONSENT_BUTTON")]
		public const string OtUxGiveConsentButton = (string) "giveConsent";

		[global::Android.Runtime.Register ("OT_UX_FILTER_COLOR_ON")]
		public const string OtUxFilterColorOn = (string) "filterOnColor";

		[global::Android.Runtime.Register ("OT_UX_FILTER_COLOR_OFF")]
		public const string OtUxFilterColorOff = (string) "filterOffColor";

		[global::Android.Runtime.Register ("OT_UX_SEARCH_BAR")]
		public const string OtUxSearchBar = (string) "searchBar";

		[global::Android.Runtime.Register ("OT_UX_BUTTONS")]
		public const string OtUxButtons = (string) "buttons";

		[global::Android.Runtime.Register ("OT_UX_LINKS")]
		public const string OtUxLinks = (string) "links";

		[global::Android.Runtime.Register ("OT_UX_CONSENT_TITLE")]
		public const string OtUxConsentTitle = (string) "consentTitle";

		[global::Android.Runtime.Register ("OT_UX_FILTER_LIST")]
		public const string OtUxFilterList = (string) "filterList";

		/// <summary>
		/// Holds the same string as OtPageHeaderTheme near the top of the list.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_PAGE_HEADER")]
		public const string OtUxPageHeader = (string) "pageHeader";

		[global::Android.Runtime.Register ("OT_UX_CLOSE_BUTTON")]
		public const string OtUxCloseButton = (string) "closeButton";

		[global::Android.Runtime.Register ("OT_UX_LINE_BREAK_COLOR")]
		public const string OtUxLineBreakColor = (string) "lineBreakColor";

		/// <summary>
		/// Despite the OT_UX_ prefix, this key names a theme, like the keys ending in THEME at the
		/// top.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_CONSENT_SUMMARY_THEME")]
		public const string OtUxConsentSummaryTheme = (string) "consentSummaryTheme";

		[global::Android.Runtime.Register ("OT_UX_LOGO_IMAGE")]
		public const string OtUxLogoImage = (string) "logoImage";

		[global::Android.Runtime.Register ("OT_UX_SHOW_LOGO_ON_PC")]
		public const string OtUxShowLogoOnPc = (string) "showLogoOnPC";

		[global::Android.Runtime.Register ("OT_UX_LOGO_URL")]
		public const string OtUxLogoUrl = (string) "logoUrl";

		[global::Android.Runtime.Register ("OT_UX_RIGHT_CHEVRON_COLOR")]
		public const string OtUxRightChevronColor = (string) "rightChevronColor";

		[global::Android.Runtime.Register ("OT_UX_ICON_COLOR")]
		public const string OtUxIconColor = (string) "iconColor";

		[global::Android.Runtime.Register ("OT_UX_CHILD_GROUP")]
		public const string OtUxChildGroup = (string) "childGroup";

		[global::Android.Runtime.Register ("OT_UX_PARENT_GROUP")]
		public const string OtUxParentGroup = (string) "parentGroup";

		[global::Android.Runtime.Register ("OT_UX_DETAILS_SUMMARY")]
		public const string OtUxDetailsSummary = (string) "detailsSummary";

		[global::Android.Runtime.Register ("OT_UX_GROUP_SUMMARY")]
		public const string OtUxGroupSummary = (string) "groupSummary";

		[global::Android.Runtime.Register ("OT_UX_LINK_POLICY_LINK")]
		public const string OtUxLinkPolicyLink = (string) "policyLink";

		[global::Android.Runtime.Register ("OT_UX_LINK_VENDOR_LIST")]
		public const string OtUxLinkVendorList = (string) "vendorList";

		[global::Android.Runtime.Register ("OT_UX_LINK_FULL_LEGAL_TEXT")]
		public const string OtUxLinkFullLegalText = (string) "fullLegalText";

		[global::Android.Runtime.Register ("OT_UX_LINK_SDK_LIST")]
		public const string OtUxLinkSdkList = (string) "sdkList";

		[global::Android.Runtime.Register ("OT_UX_SUMMARY")]
		public const string OtUxSummary = (string) "summary";

		[global::Android.Runtime.Register ("OT_UX_LINK_COLOR")]
		public const string OtUxLinkColor = (string) "linkColor";

		[global::Android.Runtime.Register ("OT_UX_LEGITIMATE_INTEREST_TITLE")]
		public const string OtUxLegitimateInterestTitle = (string) "legitInterestTitle";

		/// <summary>
		/// The value shouldShowlinkUnderline has a lowercase l after Show and adds a shouldShow
		/// prefix the name lacks, so it has to be written exactly as shown.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_LINK_UNDERLINE")]
		public const string OtUxLinkUnderline = (string) "shouldShowlinkUnderline";

		[global::Android.Runtime.Register ("OT_UX_PLACEHOLDER_TEXT_COLOR")]
		public const string OtUxPlaceholderTextColor = (string) "placeholderTextColor";

		[global::Android.Runtime.Register ("OT_UX_SDK_ITEM")]
		public const string OtUxSdkItem = (string) "sdkItem";

		[global::Android.Runtime.Register ("OT_UX_FONT_NAME")]
		public const string OtUxFontName = (string) "fontName";

		[global::Android.Runtime.Register ("OT_UX_FONT_SIZE")]
		public const string OtUxFontSize = (string) "fontSize";

		[global::Android.Runtime.Register ("OT_UX_FONT_TEXT_STYLE")]
		public const string OtUxFontTextStyle = (string) "fontTextStyle";

		/// <summary>
		/// Unlike fontName, fontSize and fontTextStyle above, this value has no font prefix and
		/// ends in Key.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_FONT_TYPE_FACE_KEY")]
		public const string OtUxFontTypeFaceKey = (string) "typeFaceKey";

		/// <summary>
		/// OT_TOGGLES has neither the OT_UX_ prefix nor a theme suffix, although it sits among the
		/// UX keys.
		/// </summary>
		[global::Android.Runtime.Register ("OT_TOGGLES")]
		public const string OtToggles = (string) "toggles";

		[global::Android.Runtime.Register ("OT_UX_SHOW_PREFERENCES")]
		public const string OtUxShowPreferences = (string) "showPreferences";

		/// <summary>
		/// The value saveChoiceButton differs from the constant's name, which speaks of saving
		/// consent preferences, so lookups must use the value.
		/// </summary>
		[global::Android.Runtime.Register ("OT_UX_SAVE_CONSENT_PREFERENCES")]
		public const string OtUxSaveConsentPreferences = (string) "saveChoiceButton";

	}
}
#pragma warning restore 1591
