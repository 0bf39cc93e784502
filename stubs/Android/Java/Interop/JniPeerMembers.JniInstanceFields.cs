// Stands in for Java.Interop.JniPeerMembers.JniInstanceFields: instance fields of a bound class.
// A field holds what was last stored in it (null until then).
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>Returns a local reference to the field's object (null reference when unset).</summary>
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                Target(self).Fields.TryGetValue(encodedMember, out var value);
                return new JniObjectReference(JniHeap.NewRef(value));
            }

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                Target(self).Fields[encodedMember] = JniHeap.Get(value.Handle);
            }
        }
    }
}
