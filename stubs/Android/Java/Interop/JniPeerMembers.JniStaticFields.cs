// Stands in for Java.Interop.JniPeerMembers.JniStaticFields: static fields of a bound class,
// kept on the class; unset fields read as null.
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                var cls = JniHeap.Get(members.JniPeerType.PeerReference.Handle);
                lock (cls)
                {
                    cls.Fields.TryGetValue(encodedMember, out var value);
                    return new JniObjectReference(JniHeap.NewRef(value));
                }
            }
        }
    }
}
