/*
 * Exposes a Java class derived from AesCbcWithIntegrity and implementing ICrypto to C#. It offers
 * two string transforms, DecString and EncString, and a salt lookup that takes an Android Context.
 * Either of two Java constructors creates the object; both take three strings and an OldSdkHash,
 * and the second adds an int. The three methods can be called from C#, which forwards to Java.
 * They can also be called from Java, which reaches them through the cached callback delegates and
 * the n_ methods, so a managed subclass can override them. Both directions convert strings across
 * JNI and free the temporary references they create.
 */
using System;
using Com.Salesforce.Marketingcloud.Legacycrypto;
using Com.Salesforce.Marketingcloud.Tozny;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Util
{
    [Register("com/salesforce/marketingcloud/util/AesCrypto", DoNotGenerateAcw = true)]
    public class AesCrypto : AesCbcWithIntegrity, ICrypto
    {
        /// <summary>
        /// Peer table for the Java class, shared by the constructors, the forwarding methods and
        /// the threshold properties.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/util/AesCrypto", typeof(AesCrypto));

        /// <summary>
        /// Callback delegates built on first use by the handler getters below and reused afterward.
        /// The Register attributes name those getters, which the runtime calls when wiring the Java
        /// methods to the n_ methods.
        /// </summary>
        private static Delegate cb_decString_Ljava_lang_String_;
        private static Delegate cb_encString_Ljava_lang_String_;
        private static Delegate cb_getSalt_Landroid_content_Context_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; derived types reach it through their own wrapping
        /// constructors.
        /// </summary>
        protected AesCrypto(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/legacycrypto/OldSdkHash;)V", "")]
        public unsafe AesCrypto(Context p0, string p1, string p2, string p3, OldSdkHash p4) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when the Java peer already exists, as when Java created the object
            // first.
            if (Handle != IntPtr.Zero)
                return;

            // The same signature goes to both Start and Finish so that both select the same Java
            // constructor.
            const string signature = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/legacycrypto/OldSdkHash;)V";
            // Only the three strings need converting and freeing; the Context and OldSdkHash go by
            // their handles and are kept alive instead.
            IntPtr nativeFirst = JNIEnv.NewString(p1);
            IntPtr nativeSecond = JNIEnv.NewString(p2);
            IntPtr nativeThird = JNIEnv.NewString(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeFirst);
                args[2] = new JniArgumentValue(nativeSecond);
                args[3] = new JniArgumentValue(nativeThird);
                args[4] = new JniArgumentValue(p4?.Handle ?? IntPtr.Zero);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeFirst);
                JNIEnv.DeleteLocalRef(nativeSecond);
                JNIEnv.DeleteLocalRef(nativeThird);
                GC.KeepAlive(p0);
                GC.KeepAlive(p4);
            }
        }

        /// <summary>
        /// Differs from the first constructor only by the int at position four.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/salesforce/marketingcloud/legacycrypto/OldSdkHash;)V", "")]
        public unsafe AesCrypto(Context p0, string p1, string p2, string p3, int p4, OldSdkHash p5) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/salesforce/marketingcloud/legacycrypto/OldSdkHash;)V";
            IntPtr nativeFirst = JNIEnv.NewString(p1);
            IntPtr nativeSecond = JNIEnv.NewString(p2);
            IntPtr nativeThird = JNIEnv.NewString(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeFirst);
                args[2] = new JniArgumentValue(nativeSecond);
                args[3] = new JniArgumentValue(nativeThird);
                // The int crosses JNI as a plain value, so it needs no reference and no cleanup.
                args[4] = new JniArgumentValue(p4);
                args[5] = new JniArgumentValue(p5?.Handle ?? IntPtr.Zero);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeFirst);
                JNIEnv.DeleteLocalRef(nativeSecond);
                JNIEnv.DeleteLocalRef(nativeThird);
                GC.KeepAlive(p0);
                GC.KeepAlive(p5);
            }
        }

        /// <summary>
        /// Creates the delegate for the decode entry point once and caches it, matching the n_
        /// method's shape of three pointers in and one pointer out.
        /// </summary>
        private static Delegate GetDecString_Ljava_lang_String_Handler()
        {
            if (cb_decString_Ljava_lang_String_ == null)
                cb_decString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_DecString_Ljava_lang_String_));
            return cb_decString_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java. It gets the managed peer for the object and reads the argument
        /// without taking over Java's reference. It then calls the virtual DecString so a managed
        /// override runs, and returns the result as a new Java string.
        /// </summary>
        private static IntPtr n_DecString_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AesCrypto self = Java.Lang.Object.GetObject<AesCrypto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.DecString(value));
        }

        /// <summary>
        /// Called from C#, this forwards to the Java decString. InvokeVirtualObjectMethod
        /// dispatches virtually only for this exact type. For a derived type it calls this class's
        /// Java method directly, so a base call from an override does not loop back into it.
        /// </summary>
        [Register("decString", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecString_Ljava_lang_String_Handler")]
        public virtual unsafe string DecString(string p0)
        {
            // The input string is freed in finally, and the result reference is freed by GetString
            // through TransferLocalRef.
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("decString.(Ljava/lang/String;)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        private static Delegate GetEncString_Ljava_lang_String_Handler()
        {
            if (cb_encString_Ljava_lang_String_ == null)
                cb_encString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_EncString_Ljava_lang_String_));
            return cb_encString_Ljava_lang_String_;
        }

        /// <summary>
        /// Same route as the decode entry point, ending in the virtual EncString.
        /// </summary>
        private static IntPtr n_EncString_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AesCrypto self = Java.Lang.Object.GetObject<AesCrypto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.EncString(value));
        }

        /// <summary>
        /// Mirrors DecString, forwarding to the Java encString with the same conversion and
        /// cleanup.
        /// </summary>
        [Register("encString", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncString_Ljava_lang_String_Handler")]
        public virtual unsafe string EncString(string p0)
        {
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("encString.(Ljava/lang/String;)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        private static Delegate GetGetSalt_Landroid_content_Context_Handler()
        {
            if (cb_getSalt_Landroid_content_Context_ == null)
                cb_getSalt_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSalt_Landroid_content_Context_));
            return cb_getSalt_Landroid_content_Context_;
        }

        /// <summary>
        /// Here the argument is a Context object, so it is wrapped as a managed Context instead of
        /// read as a string.
        /// </summary>
        private static IntPtr n_GetSalt_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AesCrypto self = Java.Lang.Object.GetObject<AesCrypto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.GetSalt(context));
        }

        /// <summary>
        /// Passes the Context by its handle. Nothing is created on the way in, so only KeepAlive is
        /// needed afterward.
        /// </summary>
        [Register("getSalt", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetSalt_Landroid_content_Context_Handler")]
        public virtual unsafe string GetSalt(Context p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSalt.(Landroid/content/Context;)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
