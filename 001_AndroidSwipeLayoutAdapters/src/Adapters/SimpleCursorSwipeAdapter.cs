/*
 * Wraps a Java cursor-backed list adapter that also keeps the swipe adapter contract, so managed
 * code can subclass it or hold a Java instance of it. Its three swipe members stay abstract and
 * are reached from Java through the handlers their Register attributes name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout.Adapters
{
    /// <summary>
    /// The cursor-backed swipe adapter. Java instances with no managed subclass are wrapped by
    /// SimpleCursorSwipeAdapterInvoker, which overrides the three abstract members below.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/adapters/SimpleCursorSwipeAdapter", DoNotGenerateAcw=true)]
    public abstract partial class SimpleCursorSwipeAdapter : global::Android.Widget.SimpleCursorAdapter, global::AndroidSwipeLayout.Interfaces.ISwipeAdapterInterface
    {
        /// <summary>
        /// Peer member table for the registered Java class; JniPeerMembers and ThresholdType both
        /// read it, so they always agree on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/adapters/SimpleCursorSwipeAdapter", typeof (SimpleCursorSwipeAdapter));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected SimpleCursorSwipeAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register ("getSwipeLayoutResourceId", "(I)I", "GetGetSwipeLayoutResourceId_IHandler")]
        public abstract int GetSwipeLayoutResourceId (int position);

        [Register ("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler")]
        public abstract void NotifyDatasetChanged ();

        [Register ("closeAllItems", "()V", "GetCloseAllItemsHandler")]
        public abstract void CloseAllItems ();
    }
}
