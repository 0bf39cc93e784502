/*
 * Wraps Java objects of an abstract Java swipe adapter class and of a Java swipe adapter interface
 * so that .NET code can call them. The invoker class overrides each abstract member by looking up
 * the Java method through a shared static peer-member table and calling it on the wrapped Java
 * instance. The marshal delegates describe raw JNI callback shapes, and the interface declares the
 * Java methods with their JNI signatures.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Android.Widget;
using View = Android.Views.View;

namespace AndroidSwipeLayout.Adapters
{
    /// <summary>
    /// DoNotGenerateAcw=true stops a Java callable wrapper from being produced for this type, so it
    /// only wraps Java instances that already exist.
    /// </summary>
    [global::Android.Runtime.Register("com/norderel/swipe/adapters/SimpleCursorSwipeAdapter", DoNotGenerateAcw=true)]
    internal class SimpleCursorSwipeAdapterInvoker : SimpleCursorSwipeAdapter
    {
        /// <summary>
        /// One table is shared by every instance; it resolves and caches Java method IDs from the
        /// Java class name given here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/adapters/SimpleCursorSwipeAdapter", typeof (SimpleCursorSwipeAdapterInvoker));

        /// <summary>
        /// Wraps an existing Java object handle, and transfer decides whether this peer takes
        /// ownership of the JNI reference.
        /// </summary>
        public SimpleCursorSwipeAdapterInvoker(nint handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        [Register("getSwipeLayoutResourceId", "(I)I", "GetGetSwipeLayoutResourceId_IHandler")]
        public override unsafe int GetSwipeLayoutResourceId(int position)
        {
            // The key joins the Java method name and its JNI signature: "(I)I" means one int
            // argument and an int result.
            const string __id = "getSwipeLayoutResourceId.(I)I";
            // Space for the single argument is stack-allocated, so it is valid only during this
            // call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            // The method is dispatched virtually on the Java object, so the concrete Java
            // subclass's implementation runs.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
            return __rm;
        }

        [Register("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler")]
        public override unsafe void NotifyDatasetChanged()
        {
            const string __id = "notifyDatasetChanged.()V";
            // The "()V" signature takes no arguments, so no argument buffer is passed.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

        [Register("closeAllItems", "()V", "GetCloseAllItemsHandler")]
        public override unsafe void CloseAllItems()
        {
            // Same pattern as NotifyDatasetChanged: a void, no-argument call dispatched to the
            // Java subclass.
            const string __id = "closeAllItems.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }
    }
}

internal delegate void _JniMarshal_PPFFZ_V (nint jnienv, nint klass, float p0, float p1, bool p2);
internal delegate void _JniMarshal_PPF_V (nint jnienv, nint klass, float p0);
internal delegate void _JniMarshal_PPIIII_V (nint jnienv, nint klass, int p0, int p1, int p2, int p3);
internal delegate void _JniMarshal_PPIIZ_V (nint jnienv, nint klass, int p0, int p1, bool p2);
internal delegate nint _JniMarshal_PPIL_L (nint jnienv, nint klass, int p0, nint p1);
internal delegate void _JniMarshal_PPIL_V (nint jnienv, nint klass, int p0, nint p1);
internal delegate int _JniMarshal_PPI_I (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
internal delegate bool _JniMarshal_PPI_Z (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPLFF_V (nint jnienv, nint klass, nint p0, float p1, float p2);
internal delegate void _JniMarshal_PPLII_V (nint jnienv, nint klass, nint p0, int p1, int p2);
internal delegate void _JniMarshal_PPLI_V (nint jnienv, nint klass, nint p0, int p1);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLZ_V (nint jnienv, nint klass, nint p0, bool p1);
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPZL_V (nint jnienv, nint klass, bool p0, nint p1);
internal delegate void _JniMarshal_PPZZL_V (nint jnienv, nint klass, bool p0, bool p1, nint p2);
internal delegate void _JniMarshal_PPZZ_V (nint jnienv, nint klass, bool p0, bool p1);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
internal delegate float _JniMarshal_PP_F (nint jnienv, nint klass);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);

namespace AndroidSwipeLayout.Interfaces {
    /// <summary>
    /// The third argument names the invoker type that wraps Java objects implementing this
    /// interface when they reach .NET.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/interfaces/SwipeAdapterInterface", "", "AndroidSwipeLayout.Interfaces.ISwipeAdapterInterfaceInvoker")]
    public interface ISwipeAdapterInterface : IJavaObject, IDisposable, IJavaPeerable {
        
        /// <summary>
        /// The handler string names the connector method and the assembly that hold the native
        /// callback used when Java calls this member.
        /// </summary>
        [global::Android.Runtime.Register ("getSwipeLayoutResourceId", "(I)I", "GetGetSwipeLayoutResourceId_IHandler:AndroidSwipeLayout.Interfaces.ISwipeAdapterInterfaceInvoker, DotNet.Android.SwipeLayout")]
        int GetSwipeLayoutResourceId (int position);
        
        [global::Android.Runtime.Register ("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler:AndroidSwipeLayout.Interfaces.ISwipeAdapterInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void NotifyDatasetChanged ();
    }
}
