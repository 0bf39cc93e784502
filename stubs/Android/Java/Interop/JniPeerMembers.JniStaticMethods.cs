// Stands in for Java.Interop.JniPeerMembers.JniStaticMethods: static methods of a bound class;
// every call is recorded and answers Java's default.
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        /// <summary>
        /// Unlike Java.Interop, which calls the Java method over JNI, these only record the call
        /// and return default or false.
        /// </summary>
        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JniCallLog.Record(members.JniPeerTypeName, encodedMember, null, parameters);
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JniCallLog.Record(members.JniPeerTypeName, encodedMember, null, parameters);
                return default;
            }

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JniCallLog.Record(members.JniPeerTypeName, encodedMember, null, parameters);
                return false;
            }
        }
    }
}
