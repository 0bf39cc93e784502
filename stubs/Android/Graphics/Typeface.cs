// Stands in for Android.Graphics.Typeface (Mono.Android): the peer of android/graphics/Typeface.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public partial class Typeface : Java.Lang.Object
    {
        protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
