// Stands in for Android.Views.SoftInput (Mono.Android): when a window shows the keyboard.
using System;

namespace Android.Views
{
    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
    }
}
