// Stands in for Android.Runtime.XAPeerMembers: the peer members of a Xamarin.Android bound class.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }

        /// <summary>The members of a bound Java interface (or class, when <paramref name="isInterface"/> is false).</summary>
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
