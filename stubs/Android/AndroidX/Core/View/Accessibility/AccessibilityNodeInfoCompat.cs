// Stands in for AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat (Xamarin.AndroidX.Core): the peer of androidx/core/view/accessibility/AccessibilityNodeInfoCompat.
using System;
using Android.Runtime;

namespace AndroidX.Core.View.Accessibility
{
    [Register("androidx/core/view/accessibility/AccessibilityNodeInfoCompat", DoNotGenerateAcw = true)]
    public partial class AccessibilityNodeInfoCompat : Java.Lang.Object
    {
        protected AccessibilityNodeInfoCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
