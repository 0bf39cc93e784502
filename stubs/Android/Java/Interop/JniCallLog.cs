// Part of the JNI stand-in (no Java.Interop counterpart): the record of every member the
// bindings invoked, so a caller can see what reached "Java".
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
    public static class JniCallLog
    {
        static readonly object gate = new object();
        static readonly List<JniCall> calls = new List<JniCall>();

        /// <summary>Raised on every recorded call, on the calling thread.</summary>
        public static event Action<JniCall> Invoked;

        /// <summary>A copy of the calls recorded so far, oldest first.</summary>
        public static IReadOnlyList<JniCall> Calls
        {
            get { lock (gate) return calls.ToArray(); }
        }

        public static void Clear()
        {
            lock (gate)
                calls.Clear();
        }

        internal static unsafe void Record(string type, string encodedMember, object target, JniArgumentValue* args)
        {
            var dot = encodedMember.IndexOf(".(", StringComparison.Ordinal);
            var member = dot < 0 ? encodedMember : encodedMember.Substring(0, dot);
            var signature = dot < 0 ? "" : encodedMember.Substring(dot + 1);
            Record(new JniCall(type, member, signature, target, Decode(signature, args)));
        }

        internal static void Record(JniCall call)
        {
            lock (gate)
                calls.Add(call);
            Invoked?.Invoke(call);
        }

        /// <summary>Reads the arguments the signature's parameter list says are there.</summary>
        internal static unsafe object[] Decode(string signature, JniArgumentValue* args)
        {
            var values = new List<object>();
            if (args == null || !signature.StartsWith("("))
                return values.ToArray();
            for (int p = 1, n = 0; p < signature.Length && signature[p] != ')'; n++)
            {
                var a = args[n];
                switch (signature[p])
                {
                    case 'Z': values.Add(a.z); break;
                    case 'B': values.Add(a.b); break;
                    case 'C': values.Add(a.c); break;
                    case 'S': values.Add(a.s); break;
                    case 'I': values.Add(a.i); break;
                    case 'J': values.Add(a.j); break;
                    case 'F': values.Add(a.f); break;
                    case 'D': values.Add(a.d); break;
                    default: values.Add(JniHeap.ToManaged(a.l)); break;
                }
                while (signature[p] == '[')
                    p++;
                p = signature[p] == 'L' ? signature.IndexOf(';', p) + 1 : p + 1;
            }
            return values.ToArray();
        }
    }
}
