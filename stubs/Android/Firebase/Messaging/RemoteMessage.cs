// Stands in for Firebase.Messaging.RemoteMessage (Xamarin.Firebase.Messaging): the peer of com/google/firebase/messaging/RemoteMessage.
using System;
using Android.Runtime;

namespace Firebase.Messaging
{
    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed partial class RemoteMessage : Java.Lang.Object
    {
        internal RemoteMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
