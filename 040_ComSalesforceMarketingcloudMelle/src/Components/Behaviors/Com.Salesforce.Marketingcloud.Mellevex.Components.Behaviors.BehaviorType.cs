/*
 * Exposes a Java enum of behavior kinds to .NET. Each constant property reads the matching static
 * field through GetStaticValue on every access and wraps the reference it gets back. Values,
 * ValueOf and Entries call the Java static methods of the same names. There is no public
 * constructor, so instances come only from these lookups.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Kotlin.Enums;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors
{
    /// <summary>
    /// Derives from Java.Lang.Enum, so name and ordinal come from the Java enum, not from a .NET
    /// enum.
    /// </summary>
    [Register("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType", DoNotGenerateAcw = true)]
    public sealed class BehaviorType : Java.Lang.Enum
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType", typeof(BehaviorType));

        /// <summary>
        /// Nothing is cached on the managed side: each read fetches the static field again and
        /// converts it through GetObject.
        /// </summary>
        [Register("APPLICATION_BACKGROUNDED")]
        public static BehaviorType ApplicationBackgrounded
        {
            get { return GetStaticValue("APPLICATION_BACKGROUNDED.Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;"); }
        }

        [Register("APPLICATION_FOREGROUNDED")]
        public static BehaviorType ApplicationForegrounded
        {
            get { return GetStaticValue("APPLICATION_FOREGROUNDED.Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;"); }
        }

        [Register("APP_VERSION_CHANGED")]
        public static BehaviorType AppVersionChanged
        {
            get { return GetStaticValue("APP_VERSION_CHANGED.Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;"); }
        }

        [Register("SCREEN_ENTRY")]
        public static BehaviorType ScreenEntry
        {
            get { return GetStaticValue("SCREEN_ENTRY.Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;"); }
        }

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

        internal BehaviorType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls Kotlin's static getEntries and wraps the result as IEnumEntries.
        /// </summary>
        public static unsafe IEnumEntries Entries
        {
            [Register("getEntries", "()Lkotlin/enums/EnumEntries;", "")]
            get
            {
                const string methodId = "getEntries.()Lkotlin/enums/EnumEntries;";
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod(methodId, null);
                return Java.Lang.Object.GetObject<IEnumEntries>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Java's valueOf matches the constant name exactly and is case-sensitive; for example,
        /// "SCREEN_ENTRY" yields the same constant as the ScreenEntry property. An unknown name
        /// makes Java throw IllegalArgumentException, which reaches the .NET caller.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;", "")]
        public static unsafe BehaviorType ValueOf(string value)
        {
            const string methodId = "valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;";
            // The argument becomes a local reference, and the finally block deletes it even if
            // valueOf throws.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod(methodId, args);
                return Java.Lang.Object.GetObject<BehaviorType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Java's values() returns a fresh array each call, and GetArray copies it into a new
        /// managed array, so changing the result affects no other caller.
        /// </summary>
        [Register("values", "()[Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;", "")]
        public static unsafe BehaviorType[] Values()
        {
            const string methodId = "values.()[Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType;";
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod(methodId, null);
            return (BehaviorType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(BehaviorType));
        }

        /// <summary>
        /// Shared by the four constant properties. fieldId is "NAME.type signature", and
        /// TransferLocalRef hands the returned reference over to GetObject.
        /// </summary>
        private static BehaviorType GetStaticValue(string fieldId)
        {
            JniObjectReference value = _members.StaticFields.GetObjectValue(fieldId);
            return Java.Lang.Object.GetObject<BehaviorType>(value.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
