// Stands in for Android.Runtime.IJavaObject: a managed object with a JNI handle.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
