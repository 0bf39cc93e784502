// Stands in for Android.Runtime.JavaList<T>: a java.util.List seen as an IList<T>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaList<T>
    {
        /// <summary>A local reference to a java.util.ArrayList holding the items (null reference for null).</summary>
        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("java/util/ArrayList", new List<T>(items)));
        }

        /// <summary>The Java list behind the reference (null for a null reference).</summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = JniHeap.ToManaged(handle);
            JNIEnv.Release(handle, transfer);
            return value as IList<T> ?? (value as IEnumerable)?.Cast<T>().ToList();
        }
    }
}
