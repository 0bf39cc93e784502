// Stands in for Java.Lang.Double (Mono.Android): the peer of java/lang/Double.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed partial class Double : Object
    {
        public Double(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
