/*
 * Wraps a Java class as a managed peer that implements Retrofit's callback interface, so managed
 * code can construct it, read and write its two object fields, and call its onResponse and
 * onFailure methods. Field and method access goes through the shared static peer-member table,
 * which finds members by the JNI name-and-signature strings written below. The public constructor
 * creates the Java object and binds its handle to this wrapper first, and the properties and
 * callbacks then act on that handle.
 */
using System;
using Android.Runtime;
using Com.Solvitro.Solnezo.Headless.Internal.Helper;
using Com.Solvitro.Solnezo.Headless.Public;
using Java.Lang;
using Java.Interop;
using Square.Retrofit2;
using Object = Java.Lang.Object;

namespace Com.Solvitro.Solnezo.Headless.Internal.Helper
{
    [global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Internal/Helper/E", DoNotGenerateAcw=true)]
    public sealed class NetworkResponseCallback : global::Java.Lang.Object, global::Square.Retrofit2.ICallback
    {
        /// <summary>
        /// Shared by all instances and keyed by the JNI class name; every signature string used
        /// with it must match the Java class exactly, or the lookup fails at run time.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Internal/Helper/E", typeof (NetworkResponseCallback));

        [Register("a")]
        public IOTNetworkRequestCallback RequestCallback
        {
            get
            {
                // The field comes back as a local reference, and TransferLocalRef gives ownership
                // of it to the returned wrapper so the reference is not leaked.
                return GetObject<IOTNetworkRequestCallback>(this.JniPeerMembers.InstanceFields.GetObjectValue("a.Lcom/solvitro/solnezo/headless/Public/OTNetworkRequestCallback;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A null value gives a zero handle, which stores Java null in the field.
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    this.JniPeerMembers.InstanceFields.SetValue("a.Lcom/solvitro/solnezo/headless/Public/OTNetworkRequestCallback;", this, new JniObjectReference(local_value));
                } finally {
                    // The Java field keeps its own reference to the value, so the temporary local
                    // reference is deleted here even if SetValue throws, which keeps local
                    // references from piling up.
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [Register("b")]
        public NetworkRequest Request
        {
            get
            {
                // Reads field b in the same way as the getter above, with the result wrapped as
                // the managed request type.
                return Object.GetObject<NetworkRequest>(this.JniPeerMembers.InstanceFields.GetObjectValue("b.Lcom/solvitro/solnezo/headless/Internal/Helper/F;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    this.JniPeerMembers.InstanceFields.SetValue("b.Lcom/solvitro/solnezo/headless/Internal/Helper/F;", this, new JniObjectReference(local_value));
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get
            {
                // JNI class handle resolved by the peer-member table, exposed for other binding
                // code in this assembly.
                return NetworkResponseCallback._members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers? JniPeerMembers
        {
            get
            {
                return NetworkResponseCallback._members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Together with ThresholdType, this tells the runtime which class level this binding
            // covers when it decides between direct and virtual dispatch.
            get { return NetworkResponseCallback._members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return NetworkResponseCallback._members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        internal NetworkResponseCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/solvitro/solnezo/headless/Internal/Helper/F;Lcom/solvitro/solnezo/headless/Public/OTNetworkRequestCallback;)V", "")]
        public unsafe NetworkResponseCallback(NetworkRequest request, IOTNetworkRequestCallback? callback) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so a second one is not
            // created.
            if (Handle != IntPtr.Zero)
                return;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null argument is passed to Java as null.
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solvitro/solnezo/headless/Internal/Helper/F;Lcom/solvitro/solnezo/headless/Public/OTNetworkRequestCallback;)V", this.GetType (), __args);
                // The handle must be bound before FinishCreateInstance runs the Java constructor,
                // so the new object and this wrapper are linked before any callback into managed
                // code.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/solvitro/solnezo/headless/Internal/Helper/F;Lcom/solvitro/solnezo/headless/Public/OTNetworkRequestCallback;)V", this, __args);
            } finally {
                // Keeps the argument wrappers reachable until the JNI call returns, so their
                // handles stay valid while Java reads them.
                global::System.GC.KeepAlive (request);
                global::System.GC.KeepAlive (callback);
            }
        }

        [Register("onFailure", "(Lretrofit2/Call;Ljava/lang/Throwable;)V", "")]
        public unsafe void OnFailure(ICall? call, global::Java.Lang.Throwable? throwable)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
                __args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
                // A nonvirtual call runs this Java class's own onFailure and bypasses any override
                // in a subclass.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("onFailure.(Lretrofit2/Call;Ljava/lang/Throwable;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (call);
                global::System.GC.KeepAlive (throwable);
            }
        }

        [Register("onResponse", "(Lretrofit2/Call;Lretrofit2/Response;)V", "")]
        public unsafe void OnResponse(ICall? call, global::Square.Retrofit2.Response? response)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
                __args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
                // Passes the Retrofit call and response handles to the Java onResponse; a null
                // argument arrives as Java null.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("onResponse.(Lretrofit2/Call;Lretrofit2/Response;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (call);
                global::System.GC.KeepAlive (response);
            }
        }
    }
}
