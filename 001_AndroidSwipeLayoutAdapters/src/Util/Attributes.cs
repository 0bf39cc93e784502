using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout.Util
{
    /// <summary>
    /// Holds the swipe library's nested attribute types; the adapters use its Mode enum.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/util/Attributes", DoNotGenerateAcw=true)]
    public partial class Attributes : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/util/Attributes", typeof (Attributes));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected Attributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
