// Stands in for Android.Content.BroadcastReceiver (Mono.Android): the peer of android.content.BroadcastReceiver.
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        /// <summary>
        /// Mono.Android's BroadcastReceiver also has a parameterless constructor, but this stub
        /// offers only this one.
        /// </summary>
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }
}
