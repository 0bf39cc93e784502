/*
 * Makes a Java broadcast receiver class usable from C#, with one object shared between both sides.
 * The parameterless constructor creates the Java instance, and OnReceive hands the context and
 * intent straight to the Java implementation. A is a static call that passes a context and a
 * string and wraps the Intent it gets back. Each call finds its Java method through the shared
 * _members table by a JNI name and signature, and frees any temporary JNI reference in a finally
 * block.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    [Register("com/salesforce/marketingcloud/MCReceiver", DoNotGenerateAcw = true)]
    public class MCReceiver : BroadcastReceiver
    {
        /// <summary>
        /// Peer table for the Java class. Each call below resolves its Java method by the name and
        /// signature string it passes.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MCReceiver", typeof(MCReceiver));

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
        /// Protected so that a derived type can also wrap an existing Java object, with transfer
        /// deciding ownership of the given reference.
        /// </summary>
        protected MCReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe MCReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java side already made the object and then built this
            // managed peer.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        [Register("a", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent A(Context p0, string p1)
        {
            // The action string becomes a Java local reference, which the finally block frees
            // whether or not the call throws.
            IntPtr nativeAction = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeAction);
                // A static call involves no instance, so only the context argument is kept alive
                // afterward.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("a.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", args);
                return Java.Lang.Object.GetObject<Intent>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeAction);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Sealed and invoked nonvirtually, so the Java onReceive of this class always runs and no
        /// managed override can replace it.
        /// </summary>
        [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public sealed override unsafe void OnReceive(Context p0, Intent p1)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(p1?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
    }
}
