// Stands in for Android.Views.View.AccessibilityDelegate (Mono.Android): the peer of
// android.view.View$AccessibilityDelegate; its methods reach "Java" through the JNI stand-in.
using System;
using Android.OS;
using Android.Runtime;
using Android.Views.Accessibility;
using Java.Interop;

namespace Android.Views
{
    public partial class View
    {
        [Register("android/view/View$AccessibilityDelegate", DoNotGenerateAcw = true)]
        public partial class AccessibilityDelegate : Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("android/view/View$AccessibilityDelegate", typeof(AccessibilityDelegate));

            public override JniPeerMembers JniPeerMembers => _members;

            protected AccessibilityDelegate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("onInitializeAccessibilityNodeInfo", "(Landroid/view/View;Landroid/view/accessibility/AccessibilityNodeInfo;)V", "")]
            public virtual unsafe void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(host);
                args[1] = new JniArgumentValue(info);
                // The call is only logged here. Android's default fills info from the host view.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInitializeAccessibilityNodeInfo.(Landroid/view/View;Landroid/view/accessibility/AccessibilityNodeInfo;)V", this, args);
            }

            [Register("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
            public virtual unsafe bool PerformAccessibilityAction(View host, [GeneratedEnum] Accessibility.Action action, Bundle args)
            {
                JniArgumentValue* parameters = stackalloc JniArgumentValue[3];
                parameters[0] = new JniArgumentValue(host);
                parameters[1] = new JniArgumentValue((int)action);
                parameters[2] = new JniArgumentValue(args);
                // This always returns false here and only logs the call. Android's default hands
                // the action to the host view.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, parameters);
            }
        }
    }
}
