// Stands in for AndroidX.Activity.OnBackPressedCallback (Xamarin.AndroidX.Activity): a screen's own
// handling of back, asked before the activity's default while it is enabled.
using System;
using Android.Runtime;

namespace AndroidX.Activity
{
    [Register("androidx/activity/OnBackPressedCallback", DoNotGenerateAcw = true)]
    public abstract class OnBackPressedCallback : Java.Lang.Object
    {
        protected OnBackPressedCallback(bool enabled)
        {
            Enabled = enabled;
        }

        protected OnBackPressedCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool Enabled { get; set; }

        public abstract void HandleOnBackPressed();
    }
}
