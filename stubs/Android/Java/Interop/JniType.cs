// Stands in for Java.Interop.JniType: a Java class, reached through a (global) class reference.
using System;

namespace Java.Interop
{
    public sealed class JniType
    {
        public JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JniHeap.NewRef(JniHeap.Class(name)));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }
}
