// Stands in for Android.Widget.SimpleCursorAdapter (Mono.Android): the peer of android.widget.SimpleCursorAdapter.
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/SimpleCursorAdapter", DoNotGenerateAcw = true)]
    public partial class SimpleCursorAdapter : Java.Lang.Object
    {
        protected SimpleCursorAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
