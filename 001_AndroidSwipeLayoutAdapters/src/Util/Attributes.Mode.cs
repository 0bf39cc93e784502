using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout.Util
{
    public partial class Attributes
    {
        /// <summary>
        /// Whether one item or several may be open at once (a Java enum, so a peer, not a C# enum).
        /// </summary>
        [global::Android.Runtime.Register ("com/norderel/swipe/util/Attributes$Mode", DoNotGenerateAcw=true)]
        public sealed partial class Mode : global::Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/norderel/swipe/util/Attributes$Mode", typeof (Mode));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }
    }
}
