// Stands in for Android.Runtime.JNINativeWrapper: wraps a marshal method for registration with
// Java. With no Java to call it, the method is handed back as is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg ?? throw new ArgumentNullException(nameof(dlg));
        }
    }
}
