/*
 * Holds constants mirrored from Java that give the reasons a banner or "Preference Center" UI (as
 * the message texts call it) was shown. The integer codes live in the nested UIShownCode class and
 * the matching sentences in OTUIDisplayReasonMessage. A code and its message share a member name,
 * such as BannerShownSyncFailed, but nothing here maps one to the other, so a new reason needs
 * matching entries in both classes and on the Java side. Each of the three classes binds its own
 * Java class through a private static _members field, which its class_ref, peer properties and
 * constructors read. Unlike the key classes, each also has a public constructor that creates a
 * Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public.OTUIDisplayReason
{
    /// <summary>
    /// This outer class has no constants of its own. Apart from the peer code, it only contains
    /// UIShownCode, whose Java path adds $UIShownCode to this class's path.
    /// </summary>
    [global::Android.Runtime.Register("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonCode", DoNotGenerateAcw = true)]
    public sealed class OTUIDisplayReasonCode : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the handle of this class's JNI reference from _members; new hides the inherited
        /// class_ref so lookups use this Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the Java.Lang.Object base class reach this class's members through _members. The
        /// two attributes keep it out of debugger views and editor completion lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class handle and the managed type this
        /// binding stands for, both taken from _members, so the base class's peer logic works
        /// against this exact class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this peer takes
        /// ownership of javaReference.
        /// </summary>
        internal OTUIDisplayReasonCode(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor, whose JNI signature is
        /// ()V, and binds it to this peer. The base call starts with no handle (IntPtr.Zero) and
        /// takes nothing over, so the Java object is created by the body of this constructor.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe OTUIDisplayReasonCode() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means a Java object is already attached to this peer, so the
            // body returns rather than create a second Java object that would replace it.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                // StartCreateInstance obtains the Java object as a local reference for the runtime
                // type that GetType() gives. No constructor arguments are passed, which matches
                // ()V.
                global::Java.Interop.JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // TransferLocalRef gives the local reference to this peer, which owns it from then
                // on. This must come before FinishCreateInstance so that call finds this object
                // already bound to its Java handle.
                SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The JNI path must match the Java class exactly; every member above that reads _members
        /// depends on it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonCode", typeof(OTUIDisplayReasonCode));

        /// <summary>
        /// Java names a nested class with $ after the outer class path, so this path must keep the
        /// $UIShownCode suffix to resolve.
        /// </summary>
        [global::Android.Runtime.Register("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonCode$UIShownCode", DoNotGenerateAcw = true)]
        public sealed class UIShownCode : global::Java.Lang.Object
        {
            /// <summary>
            /// Banner codes run from 101 to 111 and preference-center codes from 201 to 211, one
            /// per reason. Subtracting 100 from a PC code gives the banner code with the same
            /// suffix: PcShownSyncFailed is 207 and BannerShownSyncFailed is 107. These consts are
            /// copied into callers at build time and must be kept equal to the Java fields.
            /// </summary>
            [global::Android.Runtime.Register("BANNER_SHOWN_BACKWARD_COMPATIBILITY")]
            public const int BannerShownBackwardCompatibility = 108;

            [global::Android.Runtime.Register("BANNER_SHOWN_CONSENT_EXPIRED")]
            public const int BannerShownConsentExpired = 105;

            [global::Android.Runtime.Register("BANNER_SHOWN_GEO_RULE_ENABLED")]
            public const int BannerShownGeoRuleEnabled = 101;

            [global::Android.Runtime.Register("BANNER_SHOWN_MOVED_REGION")]
            public const int BannerShownMovedRegion = 109;

            [global::Android.Runtime.Register("BANNER_SHOWN_NEW_GROUP_ADDED")]
            public const int BannerShownNewGroupAdded = 111;

            [global::Android.Runtime.Register("BANNER_SHOWN_RE_CONSENT")]
            public const int BannerShownReConsent = 102;

            [global::Android.Runtime.Register("BANNER_SHOWN_RE_CONSENT_EXPIRED")]
            public const int BannerShownReConsentExpired = 103;

            [global::Android.Runtime.Register("BANNER_SHOWN_SERVICE_SPECIFIC_OFF")]
            public const int BannerShownServiceSpecificOff = 106;

            [global::Android.Runtime.Register("BANNER_SHOWN_SHOW_BANNER_CALLED")]
            public const int BannerShownShowBannerCalled = 110;

            [global::Android.Runtime.Register("BANNER_SHOWN_SYNC_FAILED")]
            public const int BannerShownSyncFailed = 107;

            [global::Android.Runtime.Register("BANNER_SHOWN_TC_STRING_EXPIRED")]
            public const int BannerShownTcStringExpired = 104;

            /// <summary>
            /// The only negative code, -1, lies outside both ranges and has no message of the same
            /// name in OTUIDisplayReasonMessage.
            /// </summary>
            [global::Android.Runtime.Register("NOT_SHOW_UI")]
            public const int NotShowUi = -1;

            /// <summary>
            /// These codes cover the same reasons as the banner block, each exactly 100 higher:
            /// MovedRegion is 109 there and 209 here.
            /// </summary>
            [global::Android.Runtime.Register("PC_SHOWN_BACKWARD_COMPATIBILITY")]
            public const int PcShownBackwardCompatibility = 208;

            [global::Android.Runtime.Register("PC_SHOWN_CONSENT_EXPIRED")]
            public const int PcShownConsentExpired = 205;

            [global::Android.Runtime.Register("PC_SHOWN_GEO_RULE_ENABLED")]
            public const int PcShownGeoRuleEnabled = 201;

            [global::Android.Runtime.Register("PC_SHOWN_MOVED_REGION")]
            public const int PcShownMovedRegion = 209;

            [global::Android.Runtime.Register("PC_SHOWN_NEW_GROUP_ADDED")]
            public const int PcShownNewGroupAdded = 211;

            [global::Android.Runtime.Register("PC_SHOWN_RE_CONSENT")]
            public const int PcShownReConsent = 202;

            [global::Android.Runtime.Register("PC_SHOWN_RE_CONSENT_EXPIRED")]
            public const int PcShownReConsentExpired = 203;

            [global::Android.Runtime.Register("PC_SHOWN_SERVICE_SPECIFIC_OFF")]
            public const int PcShownServiceSpecificOff = 206;

            [global::Android.Runtime.Register("PC_SHOWN_SHOW_PC_CALLED")]
            public const int PcShownShowPcCalled = 210;

            [global::Android.Runtime.Register("PC_SHOWN_SYNC_FAILED")]
            public const int PcShownSyncFailed = 207;

            [global::Android.Runtime.Register("PC_SHOWN_TC_STRING_EXPIRED")]
            public const int PcShownTcStringExpired = 204;

            /// <summary>
            /// This is the same peer code as in the outer class, but it reads this class's own
            /// _members, so the handles here point to the nested Java class and not the outer one.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java UIShownCode object, with transfer setting handle ownership as
            /// in the outer class.
            /// </summary>
            internal UIShownCode(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a Java UIShownCode instance through its ()V constructor, in the same steps
            /// as the outer constructor: skip if a handle is already attached, then start, bind the
            /// local reference to this peer, and finish.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe UIShownCode() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                {
                    return;
                }

                try
                {
                    global::Java.Interop.JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                    SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("()V", this, null);
                }
                finally
                {
                }
            }

            /// <summary>
            /// This private field belongs to the nested type alone and names the $UIShownCode Java
            /// class, separate from the outer class's _members.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonCode$UIShownCode", typeof(UIShownCode));
        }
    }

    /// <summary>
    /// Holds the readable text for each reason and is linked to the UIShownCode constants only by
    /// member name. Every reason code except NotShowUi has a message with the same name here.
    /// </summary>
    [global::Android.Runtime.Register("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonMessage", DoNotGenerateAcw = true)]
    public sealed class OTUIDisplayReasonMessage : global::Java.Lang.Object
    {
        /// <summary>
        /// Each reason message is one complete sentence ending in a full stop. As consts, the
        /// messages are copied into callers at build time, so text edits on the Java side need a
        /// rebuild to show up here.
        /// </summary>
        [global::Android.Runtime.Register("BANNER_SHOWN_BACKWARD_COMPATIBILITY")]
        public const string BannerShownBackwardCompatibility = "Displaying OT Banner because sdk has entered backward compatibility mode and OT SDK UI has never been shown until now.";

        [global::Android.Runtime.Register("BANNER_SHOWN_CONSENT_EXPIRED")]
        public const string BannerShownConsentExpired = "Displaying OT Banner because consent has expired.";

        [global::Android.Runtime.Register("BANNER_SHOWN_GEO_RULE_ENABLED")]
        public const string BannerShownGeoRuleEnabled = "Displaying OT Banner because georule has it enabled.";

        [global::Android.Runtime.Register("BANNER_SHOWN_MOVED_REGION")]
        public const string BannerShownMovedRegion = "Displaying OT Banner because sdk has moved from one region to another.";

        [global::Android.Runtime.Register("BANNER_SHOWN_NEW_GROUP_ADDED")]
        public const string BannerShownNewGroupAdded = "Displaying OT Banner because new category or purpose addition is detected.";

        [global::Android.Runtime.Register("BANNER_SHOWN_RE_CONSENT")]
        public const string BannerShownReConsent = "Displaying OT Banner because sdk has been published with reconsent.";

        [global::Android.Runtime.Register("BANNER_SHOWN_RE_CONSENT_EXPIRED")]
        public const string BannerShownReConsentExpired = "Displaying OT Banner because sdk\'s reconsent has expired.";

        [global::Android.Runtime.Register("BANNER_SHOWN_SERVICE_SPECIFIC_OFF")]
        public const string BannerShownServiceSpecificOff = "Displaying OT Banner because service specific is off as part of TC string details.";

        [global::Android.Runtime.Register("BANNER_SHOWN_SHOW_BANNER_CALLED")]
        public const string BannerShownShowBannerCalled = "Displaying OT Banner because the application has called the the API to show OT SDK UI.";

        [global::Android.Runtime.Register("BANNER_SHOWN_SYNC_FAILED")]
        public const string BannerShownSyncFailed = "Displaying OT Banner because hundred percent sync has not happened for cross device sync enabled scenario.";

        [global::Android.Runtime.Register("BANNER_SHOWN_TC_STRING_EXPIRED")]
        public const string BannerShownTcStringExpired = "Displaying OT Banner because the TC String has expired.";

        /// <summary>
        /// These two are prefixes rather than full sentences: each ends in a space instead of a
        /// full stop and names only which UI is shown, with no reason.
        /// </summary>
        [global::Android.Runtime.Register("DISPLAYING_OT_BANNER")]
        public const string DisplayingOtBanner = "Displaying OT Banner ";

        [global::Android.Runtime.Register("DISPLAYING_OT_PC")]
        public const string DisplayingOtPc = "Displaying OT Preference Center ";

        /// <summary>
        /// Each of these pairs with the UIShownCode constant of the same name in the 201 to 211
        /// range; for example, PcShownMovedRegion pairs with code 209.
        /// </summary>
        [global::Android.Runtime.Register("PC_SHOWN_BACKWARD_COMPATIBILITY")]
        public const string PcShownBackwardCompatibility = "Displaying OT Preference Center because sdk has entered backward compatibility mode and OT SDK UI has never been shown until now.";

        [global::Android.Runtime.Register("PC_SHOWN_CONSENT_EXPIRED")]
        public const string PcShownConsentExpired = "Displaying OT Preference Center because consent has expired.";

        [global::Android.Runtime.Register("PC_SHOWN_GEO_RULE_ENABLED")]
        public const string PcShownGeoRuleEnabled = "Displaying OT Preference Center because georule has it enabled.";

        [global::Android.Runtime.Register("PC_SHOWN_MOVED_REGION")]
        public const string PcShownMovedRegion = "Displaying OT Preference Center because sdk has moved from one region to another.";

        [global::Android.Runtime.Register("PC_SHOWN_NEW_GROUP_ADDED")]
        public const string PcShownNewGroupAdded = "Displaying OT Banner because new category or purpose addition is detected.";

        [global::Android.Runtime.Register("PC_SHOWN_RE_CONSENT")]
        public const string PcShownReConsent = "Displaying OT Preference Center because sdk has been published with reconsent.";

        [global::Android.Runtime.Register("PC_SHOWN_RE_CONSENT_EXPIRED")]
        public const string PcShownReConsentExpired = "Displaying OT Preference Center because sdk\'s reconsent has expired.";

        [global::Android.Runtime.Register("PC_SHOWN_SERVICE_SPECIFIC_OFF")]
        public const string PcShownServiceSpecificOff = "Displaying OT Preference Center because service specific is off as part of TC string details.";

        [global::Android.Runtime.Register("PC_SHOWN_SHOW_PC_CALLED")]
        public const string PcShownShowPcCalled = "Displaying OT Preference Center because the application has called the the API to show OT SDK UI.";

        [global::Android.Runtime.Register("PC_SHOWN_SYNC_FAILED")]
        public const string PcShownSyncFailed = "Displaying OT Preference Center because hundred percent sync has not happened for cross device sync enabled scenario.";

        [global::Android.Runtime.Register("PC_SHOWN_TC_STRING_EXPIRED")]
        public const string PcShownTcStringExpired = "Displaying OT Preference Center because the TC String has expired.";

        /// <summary>
        /// Returns the JNI class handle for OTUIDisplayReasonMessage from this class's own
        /// _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// These peer properties read the same _members, so they report this message class and not
        /// the code classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object of the message class; transfer sets whether this peer owns
        /// the handle.
        /// </summary>
        internal OTUIDisplayReasonMessage(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object through its ()V constructor, in the same start, bind and finish
        /// order as the code classes. The constants need no instance, so this is only for callers
        /// that want a Java object.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe OTUIDisplayReasonMessage() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, so no second Java instance is
            // created for this peer.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                global::Java.Interop.JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // Binding the local reference before FinishCreateInstance keeps this peer tied to
                // the new Java object while construction finishes.
                SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Names the Java class for every member above; a wrong path leaves the class unresolved
        /// for all of them.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/solvitro/solnezo/headless/Public/OTUIDisplayReason/OTUIDisplayReasonMessage", typeof(OTUIDisplayReasonMessage));
    }
}
