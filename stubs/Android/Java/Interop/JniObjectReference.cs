// Stands in for Java.Interop.JniObjectReference: a JNI reference (handle) to a Java object.
using System;

namespace Java.Interop
{
    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
