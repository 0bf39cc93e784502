// Stands in for Android.Widget.FrameLayout (Mono.Android): the peer of android.widget.FrameLayout.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public partial class FrameLayout : ViewGroup
    {
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
