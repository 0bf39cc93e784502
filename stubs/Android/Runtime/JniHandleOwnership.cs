// Stands in for Android.Runtime.JniHandleOwnership: what a callee does with a JNI reference it is given.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        /// <summary>Leave the reference to the caller.</summary>
        DoNotTransfer = 0,
        /// <summary>Take the local reference over and delete it.</summary>
        TransferLocalRef = 1,
    }
}
