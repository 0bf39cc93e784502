// Stands in for Android.Runtime.JavaList: a java.util.List made from a managed list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaList
    {
        /// <summary>A local reference to a java.util.ArrayList holding the items (null reference for null).</summary>
        public static System.IntPtr ToLocalJniHandle(IList items)
        {
            return items == null ? System.IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("java/util/ArrayList", items.Cast<object>().ToList()));
        }
    }
}
