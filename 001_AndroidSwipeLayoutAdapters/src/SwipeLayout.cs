using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout
{
    /// <summary>
    /// The swipe layout the adapters open and close. Only its peer is needed here: the adapters
    /// pass it to Java and get it back from their open-layout list.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/SwipeLayout", DoNotGenerateAcw=true)]
    public partial class SwipeLayout : global::Android.Widget.FrameLayout
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/SwipeLayout", typeof (SwipeLayout));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected SwipeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
