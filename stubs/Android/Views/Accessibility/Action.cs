// Stands in for Android.Views.Accessibility.Action (Mono.Android): the AccessibilityNodeInfo.ACTION_* ints as an enum.
using System;

namespace Android.Views.Accessibility
{
    [Flags]
    public enum Action
    {
        Focus = 1,
        ClearFocus = 2,
        Select = 4,
        ClearSelection = 8,
        Click = 16,
        LongClick = 32,
        AccessibilityFocus = 64,
        ClearAccessibilityFocus = 128,
    }
}
