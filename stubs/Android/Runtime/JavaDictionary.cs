// Stands in for Android.Runtime.JavaDictionary<K,V>: a java.util.Map seen as an IDictionary<K,V>.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaDictionary<K, V>
    {
        /// <summary>A local reference to a java.util.HashMap holding the entries (null reference for null).</summary>
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return dictionary == null ? IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("java/util/HashMap", new Dictionary<K, V>(dictionary)));
        }

        /// <summary>The Java map behind the reference (null for a null reference).</summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = (IDictionary<K, V>)JniHeap.ToManaged(handle);
            JNIEnv.Release(handle, transfer);
            return value;
        }
    }
}
