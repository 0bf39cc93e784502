// Stands in for AndroidX.RecyclerView.Widget.RecyclerView (Xamarin.AndroidX.RecyclerView): the
// peer of androidx.recyclerview.widget.RecyclerView.
using System;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
    public partial class RecyclerView : ViewGroup
    {
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
