// Stands in for Java.Interop.JniPeerMembers: a bound Java class's members, reached by
// "name.signature" ids. Calls reach no Java: each is recorded in JniCallLog and answers Java's
// default (null/0/false); fields keep what is stored in them.
using System;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>The heap object behind a peer; fails for a peer with no Java object.</summary>
        internal static JniHeapObject Target(IJavaPeerable self)
        {
            return JniHeap.Get(self.PeerReference.Handle)
                ?? throw new ObjectDisposedException(self.GetType().FullName, "The peer has no Java object (handle is null).");
        }
    }
}
