// Stands in for Square.Retrofit2.Response (Square.Retrofit2): the peer of retrofit2/Response.
using System;
using Android.Runtime;

namespace Square.Retrofit2
{
    [Register("retrofit2/Response", DoNotGenerateAcw = true)]
    public sealed partial class Response : Java.Lang.Object
    {
        internal Response(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
