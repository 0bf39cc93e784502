// Stands in for Java.Lang.Object (Mono.Android): the managed peer of a java.lang.Object. The Java
// object lives on the JNI stand-in's heap; the peer holds a global reference to it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        /// <summary>Makes a new Java object of this type's registered class.</summary>
        public unsafe Object()
        {
            var reference = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>Wraps an existing Java object (or none, for a zero handle).</summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Takes a global reference to the Java object and binds this peer to it; the given
        /// reference is released as <paramref name="transfer"/> says.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniHeap.Bind(this, value, transfer);
        }

        /// <summary>The peer of the Java object a handle names (null for a zero handle); makes one if the
        /// object has no peer of type <typeparamref name="T"/>.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            var target = JniHeap.Get(handle);
            if (target == null)
                return null;
            var peer = target.Peer as T ?? (T)TypeManager.CreatePeer(handle, typeof(T));
            JNIEnv.Release(handle, transfer);
            return peer;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            JniHeap.Unbind(this, handle);
            handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
