// Stands in for Java.Interop.JniPeerMembers.JniInstanceMethods: constructors and instance
// methods of a bound class. Construction makes a stand-in Java object; every call is recorded.
using System;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>Makes the Java object of <paramref name="declaringType"/>'s class and returns a local reference.</summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var className = JniHeap.JniTypeName(declaringType);
                JniCallLog.Record(new JniCall(className, "<init>", constructorSignature, null, JniCallLog.Decode(constructorSignature, parameters)));
                return new JniObjectReference(JniHeap.NewRef(new JniHeapObject(className)));
            }

            /// <summary>Runs the constructor on the new object: binds the peer to it.</summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // Unlike Java.Interop, no Java constructor runs here, and the signature and
                // parameters are ignored. The <init> call was already logged by
                // StartCreateInstance.
                Target(self).Peer = self;
            }

            unsafe void Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Target(self);
                JniCallLog.Record(members.JniPeerTypeName, encodedMember, self, parameters);
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);

            /// <summary>
            /// Every Invoke method in this stub logs the call and returns a fixed default (a null
            /// reference, false or 0), not what the Java method would return.
            /// </summary>
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return default;
            }

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return false;
            }

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return 0;
            }

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);

            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return default;
            }

            public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return false;
            }

            public unsafe double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return 0;
            }

            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return 0;
            }

            public unsafe long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return 0;
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return default;
            }

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return false;
            }

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Call(encodedMember, self, parameters);
                return 0;
            }
        }
    }
}
