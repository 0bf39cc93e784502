// Stands in for Android.Runtime.RegisterAttribute: ties a managed type or member to its Java
// name, JNI signature and the connector (handler or invoker) that marshals it.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        /// <summary>For a member, its handler; for an interface, its invoker type.</summary>
        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }
}
