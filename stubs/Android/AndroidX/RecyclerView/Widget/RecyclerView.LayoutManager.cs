// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.LayoutManager: places a list's rows.
using System;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager()
            {
            }

            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>The list the manager lays out.</summary>
            internal RecyclerView RecyclerView { get; set; }
        }
    }
}
