// Part of the JNI stand-in (no Java.Interop counterpart): one recorded call into "Java".
using System.Collections.Generic;

namespace Java.Interop
{
    /// <summary>A member a binding invoked: Java class, member name and JNI signature, with the
    /// arguments as managed values (strings, arrays, collections, peers).</summary>
    public sealed class JniCall
    {
        public JniCall(string type, string member, string signature, object target, IReadOnlyList<object> arguments)
        {
            Type = type;
            Member = member;
            Signature = signature;
            Target = target;
            Arguments = arguments;
        }

        /// <summary>The JNI class name, e.g. <c>com/example/Foo</c>.</summary>
        public string Type { get; }

        /// <summary>The Java member name; <c>&lt;init&gt;</c> for a constructor.</summary>
        public string Member { get; }

        /// <summary>The JNI signature, e.g. <c>(Ljava/lang/String;I)V</c>.</summary>
        public string Signature { get; }

        /// <summary>The peer called on; null for a static member.</summary>
        public object Target { get; }

        public IReadOnlyList<object> Arguments { get; }

        /// <summary>"type.member.signature".</summary>
        public override string ToString() => $"{Type}.{Member}.{Signature}";
    }
}
