// Stands in for Android.Runtime.JavaCollection<T>: a java.util.Collection seen as an ICollection<T>.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaCollection<T>
    {
        /// <summary>A local reference to a java.util.ArrayList holding the items (null reference for null).</summary>
        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return items == null ? IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("java/util/ArrayList", new List<T>(items)));
        }

        /// <summary>The Java collection behind the reference (null for a null reference).</summary>
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = (ICollection<T>)JniHeap.ToManaged(handle);
            JNIEnv.Release(handle, transfer);
            return value;
        }
    }
}
