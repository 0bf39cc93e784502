// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder: the peer of RecyclerView$ViewHolder.
using System;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
