// Stands in for Android.Content.ActivityFlags (Mono.Android): how an intent starts its activity.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearWhenTaskReset = 0x80000,
        MultipleTask = 0x8000000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
        NoHistory = 0x40000000,
    }
}
