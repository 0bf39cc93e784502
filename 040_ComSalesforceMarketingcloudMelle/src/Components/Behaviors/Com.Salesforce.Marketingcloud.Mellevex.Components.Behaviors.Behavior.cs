/*
 * Exposes a Java class hierarchy of app behavior events to .NET through JNI. It covers the
 * abstract Behavior wrapper, its nested event kinds and Kotlin companion objects, and an invoker
 * that wraps Java instances typed only as Behavior. Each type keeps its own static JniPeerMembers
 * table keyed by its Java class name, and its JNI constructors, getters and class lookups go
 * through that table. The long constructor turns its strings into Java local references, creates
 * the Java object in two steps around SetHandle, then frees those references. The getters call the
 * Java getter and convert the returned local reference into a managed value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Internal;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors
{
    /// <summary>
    /// Register maps this abstract wrapper to the Java class named in the string. DoNotGenerateAcw
    /// means no Java-side wrapper class is created for it, because the type it maps to already
    /// exists in Java.
    /// </summary>
    [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", DoNotGenerateAcw = true)]
    public abstract class Behavior : Java.Lang.Object
    {
        /// <summary>
        /// Being const, the value is copied into calling assemblies at build time, so it must stay
        /// equal to the Java KEY_TIME constant or the two sides will disagree.
        /// </summary>
        [Register("KEY_TIME")]
        public const string KeyTime = "timestamp";

        /// <summary>
        /// Per-type cache of the JNI class handle and of method and field IDs. Entries are looked
        /// up by "name.signature" strings such as "getTimestamp.()J", so a typo in one of those
        /// strings only fails at run time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", typeof(Behavior));

        /// <summary>
        /// Raw JNI class handle, resolved through the cached peer members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares these threshold values with an instance's actual type to tell this
        /// exact class apart from a managed subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the JNI reference or leaves it to the caller.
        /// </summary>
        protected Behavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// In the JNI signature, J is the long timestamp, then come three Strings and the Kotlin
        /// DefaultConstructorMarker, and V is the void return. A null marker is sent to Java as a
        /// null argument.
        /// </summary>
        [Register(".ctor", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe Behavior(long timestamp, string appVersion, string appName, string previousVersion, DefaultConstructorMarker _constructor_marker)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            // A non-zero Handle means a Java peer is already attached, so returning here avoids
            // creating a second Java object for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Each string becomes a JNI local reference, and the finally block must delete it;
            // otherwise it stays alive until the native frame returns.
            IntPtr nativeAppVersion = JNIEnv.NewString(appVersion);
            IntPtr nativeAppName = JNIEnv.NewString(appName);
            IntPtr nativePreviousVersion = JNIEnv.NewString(previousVersion);
            try
            {
                // The five slots must follow the signature's order exactly. Swapping appVersion
                // and appName would not fail, because both are Strings; the two fields would just
                // hold each other's values.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(timestamp);
                args[1] = new JniArgumentValue(nativeAppVersion);
                args[2] = new JniArgumentValue(nativeAppName);
                args[3] = new JniArgumentValue(nativePreviousVersion);
                args[4] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                // StartCreateInstance allocates the Java object for GetType(), so a managed
                // subclass gets its own Java type. SetHandle binds the wrapper before
                // FinishCreateInstance runs the Java constructor, so calls back from that
                // constructor find this peer.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Runs even if the Java constructor throws. Deleting a local reference does not
                // free a string that the Java object still refers to.
                JNIEnv.DeleteLocalRef(nativeAppVersion);
                JNIEnv.DeleteLocalRef(nativeAppName);
                JNIEnv.DeleteLocalRef(nativePreviousVersion);
                // Keeps the marker wrapper reachable until its Handle has been used by the JNI
                // call.
                GC.KeepAlive(_constructor_marker);
            }
        }

        public unsafe string AppName
        {
            [Register("getAppName", "()Ljava/lang/String;", "")]
            get
            {
                const string methodId = "getAppName.()Ljava/lang/String;";
                // The nonvirtual call always runs Behavior's own getAppName, even when this is a
                // subclass instance, skipping any Java override. With TransferLocalRef, GetString
                // converts the result and releases its local reference.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string AppVersion
        {
            [Register("getAppVersion", "()Ljava/lang/String;", "")]
            get
            {
                const string methodId = "getAppVersion.()Ljava/lang/String;";
                // Same pattern as AppName: a nonvirtual call to Behavior's getter, then the local
                // reference is converted and released.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string PreviousVersion
        {
            [Register("getPreviousVersion", "()Ljava/lang/String;", "")]
            get
            {
                const string methodId = "getPreviousVersion.()Ljava/lang/String;";
                // Same nonvirtual getter pattern as AppName.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe long Timestamp
        {
            [Register("getTimestamp", "()J", "")]
            get
            {
                const string methodId = "getTimestamp.()J";
                // A primitive long comes back directly, so there is no local reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt64Method(methodId, this, null);
            }
        }

        /// <summary>
        /// The only constructor wraps an existing handle and is internal, so code using this
        /// library cannot create this event from .NET; instances come from Java. Its own peer table
        /// resolves lookups against the nested Java class name that contains $.
        /// </summary>
        [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppBackgrounded", DoNotGenerateAcw = true)]
        public sealed class AppBackgrounded : Behavior
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppBackgrounded", typeof(AppBackgrounded));

            /// <summary>
            /// new hides Behavior.class_ref, so each nested type reports its own Java class handle.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal AppBackgrounded(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Same shape as AppBackgrounded, mapped to the Behavior$AppForegrounded Java class; it
        /// adds no members beyond Behavior's.
        /// </summary>
        [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppForegrounded", DoNotGenerateAcw = true)]
        public sealed class AppForegrounded : Behavior
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppForegrounded", typeof(AppForegrounded));

            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal AppForegrounded(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Same shape as AppBackgrounded, mapped to Behavior$AppVersionChanged; any version data it
        /// carries is read through the inherited AppVersion and PreviousVersion getters.
        /// </summary>
        [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppVersionChanged", DoNotGenerateAcw = true)]
        public sealed class AppVersionChanged : Behavior
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppVersionChanged", typeof(AppVersionChanged));

            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal AppVersionChanged(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Wraps the Kotlin companion object of Behavior. It derives from Java.Lang.Object, not
        /// from Behavior, so it has none of the event getters.
        /// </summary>
        [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$Companion", typeof(Companion));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Takes only the Kotlin marker. It follows the same two-step creation as the Behavior
            /// constructor, with one argument slot and no strings to free.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }

        /// <summary>
        /// The only event kind here with an extra property, the screen Name.
        /// </summary>
        [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry", DoNotGenerateAcw = true)]
        public sealed class ScreenEntry : Behavior
        {
            /// <summary>
            /// Copied into callers at build time like KeyTime, so it must match the Java KEY_NAME
            /// value.
            /// </summary>
            [Register("KEY_NAME")]
            public const string KeyName = "screen_name";

            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry", typeof(ScreenEntry));

            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal ScreenEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public unsafe string Name
            {
                [Register("getName", "()Ljava/lang/String;", "")]
                get
                {
                    const string methodId = "getName.()Ljava/lang/String;";
                    // This goes through ScreenEntry's own peer table, so the getName ID is
                    // resolved on the nested Java class, not on Behavior.
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// new hides Behavior.Companion, so inside ScreenEntry the unqualified name Companion
            /// means this nested class; the outer one then needs the Behavior.Companion qualifier.
            /// </summary>
            [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry$Companion", DoNotGenerateAcw = true)]
            public new sealed class Companion : Java.Lang.Object
            {
                private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry$Companion", typeof(Companion));

                internal static IntPtr class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                    : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

                    if (Handle != IntPtr.Zero)
                        return;

                    try
                    {
                        JniArgumentValue* args = stackalloc JniArgumentValue[1];
                        args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                        JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                        SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                    }
                    finally
                    {
                        GC.KeepAlive(_constructor_marker);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Registered under the same Java name as Behavior. Being concrete, it lets the runtime wrap a
    /// Java Behavior whose actual class has no managed mapping, which the abstract Behavior cannot
    /// do.
    /// </summary>
    [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", DoNotGenerateAcw = true)]
    internal class BehaviorInvoker : Behavior
    {
        /// <summary>
        /// A separate table keyed to BehaviorInvoker, so ManagedPeerType reports the invoker type
        /// while the Java class stays the same.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", typeof(BehaviorInvoker));

        /// <summary>
        /// Public handle constructor, so the runtime can build this wrapper around an existing Java
        /// reference.
        /// </summary>
        public BehaviorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
