// Stands in for Java.Util.EnumSet (Mono.Android): the peer of java/util/EnumSet.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/EnumSet", DoNotGenerateAcw = true)]
    public abstract partial class EnumSet : Java.Lang.Object
    {
        protected EnumSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
