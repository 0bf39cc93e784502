// Stands in for AndroidX.Fragment.App.FragmentActivity (Xamarin.AndroidX.Fragment): the peer of androidx/fragment/app/FragmentActivity.
using System;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
    public partial class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
