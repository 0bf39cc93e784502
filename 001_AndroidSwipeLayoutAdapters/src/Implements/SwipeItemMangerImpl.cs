using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout.Implements
{
    /// <summary>
    /// The item manager behind an adapter's open/close state (the Java library spells it "Manger").
    /// Only its peer is needed: RecyclerSwipeAdapter.MItemManager reads and writes the field.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/implments/SwipeItemMangerImpl", DoNotGenerateAcw=true)]
    public partial class SwipeItemMangerImpl : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/implments/SwipeItemMangerImpl", typeof (SwipeItemMangerImpl));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected SwipeItemMangerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
