// Stands in for Java.Lang.Exception (Mono.Android): java.lang.Exception, a Throwable that code catches.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        readonly string message;

        public Exception() : this(null)
        {
        }

        public Exception(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            this.message = message;
        }

        public override string Message => message ?? base.Message;
    }
}
