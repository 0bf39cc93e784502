// Stands in for Android.App.PendingIntent (Mono.Android): the peer of android/app/PendingIntent.
using System;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
