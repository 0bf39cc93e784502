// Stands in for Java.Net.URL (Mono.Android): the peer of java/net/URL.
using System;
using Android.Runtime;

namespace Java.Net
{
    [Register("java/net/URL", DoNotGenerateAcw = true)]
    public sealed partial class URL : Java.Lang.Object
    {
        internal URL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
