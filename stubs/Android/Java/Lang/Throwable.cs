// Stands in for Java.Lang.Throwable (Mono.Android): the peer of java.lang.Throwable; like the
// real one it is a System.Exception, so it can be thrown and caught.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer)
        {
            handle = JniHeap.Bind(this, javaReference, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        public void Dispose()
        {
            JniHeap.Unbind(this, handle);
            handle = IntPtr.Zero;
        }
    }
}
