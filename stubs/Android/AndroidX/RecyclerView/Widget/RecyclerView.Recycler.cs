// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.Recycler: the peer of RecyclerView$Recycler.
using System;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$Recycler", DoNotGenerateAcw = true)]
        public sealed partial class Recycler : Java.Lang.Object
        {
            internal Recycler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
