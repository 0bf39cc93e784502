/*
 * Forwards string encryption, decryption and IV creation to a Java object through JNI. There is no
 * public constructor, so a managed instance only wraps a Java object obtained elsewhere. Each
 * method turns its arguments into JNI local references and calls the Java method nonvirtually by
 * name and signature. It then converts the result back to a managed string or byte array and
 * releases its own references in a finally block. The IV overload also copies the Java array back
 * into the caller's array after the call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Encryption
{
    [Register("com/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager", DoNotGenerateAcw = true)]
    public sealed class EncryptionManager : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager", typeof(EncryptionManager));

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

        /// <summary>
        /// The only constructor wraps an existing Java handle, and it is internal.
        /// </summary>
        internal EncryptionManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("decrypt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string Decrypt(string data)
        {
            const string methodId = "decrypt.(Ljava/lang/String;)Ljava/lang/String;";
            // The managed string is copied into a Java string local reference, which the finally
            // block deletes whether or not decrypt throws.
            IntPtr nativeData = JNIEnv.NewString(data);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeData);
                // Nonvirtual, so the Java decrypt declared on this class runs; the returned local
                // reference is converted and released by GetString.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeData);
            }
        }

        [Register("encrypt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string Encrypt(string data)
        {
            // Uses the single-argument Java encrypt; the IV overload below has a different
            // signature and is a separate Java method.
            const string methodId = "encrypt.(Ljava/lang/String;)Ljava/lang/String;";
            IntPtr nativeData = JNIEnv.NewString(data);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeData);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeData);
            }
        }

        /// <summary>
        /// The [B in the signature is a Java byte array, the IV.
        /// </summary>
        [Register("encrypt", "(Ljava/lang/String;[B)Ljava/lang/String;", "")]
        public unsafe string Encrypt(string data, byte[] iv)
        {
            const string methodId = "encrypt.(Ljava/lang/String;[B)Ljava/lang/String;";
            IntPtr nativeData = JNIEnv.NewString(data);
            // NewArray copies the managed bytes into a new Java array; the Java side works on that
            // copy, not on the caller's array.
            IntPtr nativeIv = JNIEnv.NewArray(iv);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeData);
                args[1] = new JniArgumentValue(nativeIv);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeData);
                // The copy-back and delete run only when iv is non-null.
                if (iv != null)
                {
                    // Copies the Java array's contents back into the caller's iv, so any change
                    // Java made to the IV during the call is visible in .NET.
                    JNIEnv.CopyArray(nativeIv, iv);
                    JNIEnv.DeleteLocalRef(nativeIv);
                }
                // Keeps the managed array reachable until the copy-back has finished.
                GC.KeepAlive(iv);
            }
        }

        [Register("generateIV", "()[B", "")]
        public unsafe byte[] GenerateIV()
        {
            // The signature ()[B means no arguments and a Java byte array result.
            const string methodId = "generateIV.()[B";
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
            // GetArray copies the Java bytes into a new managed byte[] and releases the local
            // reference, so the caller owns the returned array.
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }
    }
}
