// Stands in for Android.Views.ViewGroup (Mono.Android): the peer of android.view.ViewGroup.
using System;
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract partial class ViewGroup : View
    {
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
