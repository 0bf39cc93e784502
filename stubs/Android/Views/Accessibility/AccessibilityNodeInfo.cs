// Stands in for Android.Views.Accessibility.AccessibilityNodeInfo (Mono.Android): the peer of android/view/accessibility/AccessibilityNodeInfo.
using System;
using Android.Runtime;

namespace Android.Views.Accessibility
{
    [Register("android/view/accessibility/AccessibilityNodeInfo", DoNotGenerateAcw = true)]
    public partial class AccessibilityNodeInfo : Java.Lang.Object
    {
        protected AccessibilityNodeInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
