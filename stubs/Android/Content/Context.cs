// Stands in for Android.Content.Context (Mono.Android): the peer of android/content/Context.
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
