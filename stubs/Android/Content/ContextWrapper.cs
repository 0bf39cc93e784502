// Stands in for Android.Content.ContextWrapper (Mono.Android): a context passing calls to a base one.
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        public ContextWrapper(Context @base)
        {
            BaseContext = @base;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context BaseContext { get; }
    }
}
