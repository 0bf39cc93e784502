// Stands in for AndroidX.AppCompat.App.AppCompatActivity (Xamarin.AndroidX.AppCompat): the peer of androidx/appcompat/app/AppCompatActivity.
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
