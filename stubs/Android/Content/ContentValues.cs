// Stands in for Android.Content.ContentValues (Mono.Android): the peer of android/content/ContentValues.
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ContentValues", DoNotGenerateAcw = true)]
    public sealed partial class ContentValues : Java.Lang.Object
    {
        internal ContentValues(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
