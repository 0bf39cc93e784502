/*
 * Mirrors a Java class of fragment tags as C# string constants, each bound to its Java field name
 * by Register, so managed code can find fragments by the same tags the Java side uses. Only the
 * constants carry data. class_ref, the overridden peer properties and the internal constructor all
 * read from or pass through the single static _members, which names the Java class. There is no
 * public constructor, so the class serves only as a holder of constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.Keys
{
    [global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/Keys/OTFragmentTags", DoNotGenerateAcw=true)]
	public sealed class OTFragmentTags : global::Java.Lang.Object {
		
		/// <summary>
		/// These values are consts copied into callers at build time, so if the Java side changes a
		/// tag, callers keep the old string until they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("FRAGMENT_TAG")]
		public const string FragmentTag = "FRAGMENT_TAG";

		/// <summary>
		/// The value need not equal the registered name: OT_AGE_GATE_FRAGMENT_TAG yields
		/// "OT_AGE_GATE", and several others differ too, such as OT_TV_MAIN_FRAGMENT_TAG with
		/// "OT_TV_CONTAINER", so match on the value.
		/// </summary>
		[global::Android.Runtime.Register ("OT_AGE_GATE_FRAGMENT_TAG")]
		public const string OtAgeGateFragmentTag = "OT_AGE_GATE";

		[global::Android.Runtime.Register ("OT_BANNER_FRAGMENT_TAG")]
		public const string OtBannerFragmentTag = "OT_BANNER";

		[global::Android.Runtime.Register ("OT_CONSENT_PREF_FRAGMENT_TAG")]
		public const string OtConsentPrefFragmentTag = "OT_CONSENT_PREF_FRAGMENT_TAG";

		[global::Android.Runtime.Register ("OT_CONSENT_PREF_OPTION_FRAGMENT_TAG")]
		public const string OtConsentPrefOptionFragmentTag = "OT_CONSENT_PREF_OPTION_FRAGMENT_TAG";

		[global::Android.Runtime.Register ("OT_GENERAL_VENDOR_DETAILS_TAG")]
		public const string OtGeneralVendorDetailsTag = "OT_GENERAL_VENDOR_DETAILS_TAG";

		[global::Android.Runtime.Register ("OT_IAB_ILLUSTRATION_DETAILS_TAG")]
		public const string OtIabIllustrationDetailsTag = "OT_IAB_ILLUSTRATION_DETAILS_TAG";

		[global::Android.Runtime.Register ("OT_PREFERENCE_CENTER_DETAILS_FRAGMENT_TAG")]
		public const string OtPreferenceCenterDetailsFragmentTag = "OT_PC_DETAILS";

		[global::Android.Runtime.Register ("OT_PREFERENCE_CENTER_FRAGMENT_TAG")]
		public const string OtPreferenceCenterFragmentTag = "OT_PC";

		[global::Android.Runtime.Register ("OT_SDK_DETAIL_FRAGMENT")]
		public const string OtSdkDetailFragment = "OT_SDK_DETAIL_FRAGMENT";

		[global::Android.Runtime.Register ("OT_SDK_LIST_FILTER_FRAGMENT_TAG")]
		public const string OtSdkListFilterFragmentTag = "OT_SDK_FILTER";

		[global::Android.Runtime.Register ("OT_SDK_LIST_FRAGMENT_TAG")]
		public const string OtSdkListFragmentTag = "OT_SDK_LIST";

		[global::Android.Runtime.Register ("OT_TV_MAIN_FRAGMENT_TAG")]
		public const string OtTvMainFragmentTag = "OT_TV_CONTAINER";

		[global::Android.Runtime.Register ("OT_UC_PURPOSES_FRAGMENT_TAG")]
		public const string OtUcPurposesFragmentTag = "OT_UC_PURPOSES";

		[global::Android.Runtime.Register ("OT_VENDOR_DETAILS_FRAGMENT_TAG")]
		public const string OtVendorDetailsFragmentTag = "OT_VENDOR_DETAILS";

		[global::Android.Runtime.Register ("OT_VENDOR_LIST_FILTER_FRAGMENT_TAG")]
		public const string OtVendorListFilterFragmentTag = "OT_VENDOR_FILTER";

		[global::Android.Runtime.Register ("OT_VENDOR_LIST_FRAGMENT_TAG")]
		public const string OtVendorListFragmentTag = "OT_VENDOR_LIST";
		/// <summary>
		/// Hands out the JNI class handle held by _members, and the new modifier hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this peer
		/// takes over the handle or leaves it with the caller.
		/// </summary>
		internal OTFragmentTags (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Must hold the exact JNI path of the Java class, because every peer member above resolves
		/// through this field; a wrong path leaves the class unfound for all of them.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solvitro/solnezo/headless/Public/Keys/OTFragmentTags", typeof (OTFragmentTags));
	}
}
