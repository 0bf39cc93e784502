// Stands in for AndroidX.Core.View.AccessibilityDelegateCompat (Xamarin.AndroidX.Core): the peer of
// androidx.core.view.AccessibilityDelegateCompat; its method reaches "Java" through the JNI stand-in.
using System;
using Android.Runtime;
using AndroidX.Core.View.Accessibility;
using Java.Interop;

namespace AndroidX.Core.View
{
    [Register("androidx/core/view/AccessibilityDelegateCompat", DoNotGenerateAcw = true)]
    public partial class AccessibilityDelegateCompat : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("androidx/core/view/AccessibilityDelegateCompat", typeof(AccessibilityDelegateCompat));

        public override JniPeerMembers JniPeerMembers => _members;

        protected AccessibilityDelegateCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("onInitializeAccessibilityNodeInfo", "(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", "")]
        public virtual unsafe void OnInitializeAccessibilityNodeInfo(Android.Views.View host, AccessibilityNodeInfoCompat info)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(host);
            args[1] = new JniArgumentValue(info);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onInitializeAccessibilityNodeInfo.(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", this, args);
        }
    }
}
