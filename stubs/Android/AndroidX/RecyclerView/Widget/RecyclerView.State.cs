// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.State: the peer of RecyclerView$State.
using System;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
        public sealed partial class State : Java.Lang.Object
        {
            internal State(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
