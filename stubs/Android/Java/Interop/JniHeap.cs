// Stands in for the Java VM behind JNI: its objects and its local/global reference tables.
// No Java runs here; an object is a class name plus what it holds (a string, an array, a
// collection, a managed peer, field values).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>One object on the stand-in's Java heap.</summary>
    internal sealed class JniHeapObject
    {
        public JniHeapObject(string className, object value = null)
        {
            ClassName = className;
            Value = value;
        }

        public string ClassName { get; }

        /// <summary>What the object holds: string, array, collection, or the class name for a class.</summary>
        public object Value { get; set; }

        public IJavaPeerable Peer { get; set; }

        public Dictionary<string, JniHeapObject> Fields { get; } = new Dictionary<string, JniHeapObject>();

        /// <summary>The managed view of the object: its value, else its peer.</summary>
        public object Managed => Value ?? Peer;
    }

    /// <summary>The reference tables: every handle names one heap object until it is deleted.</summary>
    internal static class JniHeap
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, JniHeapObject> refs = new Dictionary<IntPtr, JniHeapObject>();
        static readonly Dictionary<string, JniHeapObject> classes = new Dictionary<string, JniHeapObject>();
        static readonly Dictionary<IntPtr, (string Type, string Name, string Signature)> methodIds = new Dictionary<IntPtr, (string, string, string)>();
        static long next = 0x1000;

        public static IntPtr NewRef(JniHeapObject target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var handle = new IntPtr(next += 8);
                refs[handle] = target;
                return handle;
            }
        }

        public static IntPtr NewRef(IntPtr handle) => NewRef(Get(handle));

        public static JniHeapObject Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (refs.TryGetValue(handle, out var target))
                    return target;
            }
            throw new ArgumentException($"JNI reference 0x{handle.ToInt64():x} is not valid (deleted or never made).", nameof(handle));
        }

        public static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (gate)
                refs.Remove(handle);
        }

        public static JniHeapObject Class(string name)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(name, out var cls))
                    classes[name] = cls = new JniHeapObject("java/lang/Class", name);
                return cls;
            }
        }

        public static IntPtr NewMethodId(string type, string name, string signature)
        {
            lock (gate)
            {
                var id = new IntPtr(next += 8);
                methodIds[id] = (type, name, signature);
                return id;
            }
        }

        public static (string Type, string Name, string Signature) Method(IntPtr id)
        {
            lock (gate)
                return methodIds.TryGetValue(id, out var method) ? method : throw new ArgumentException("Unknown JNI method ID.", nameof(id));
        }

        /// <summary>Binds a peer to the object a reference names: returns the peer's own global reference
        /// (zero for a zero reference) and releases the given one as <paramref name="transfer"/> says.</summary>
        public static IntPtr Bind(IJavaPeerable peer, IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return IntPtr.Zero;
            var global = NewRef(value);
            Get(value).Peer = peer;
            JNIEnv.Release(value, transfer);
            return global;
        }

        /// <summary>Detaches a peer from its object and deletes its global reference.</summary>
        public static void Unbind(IJavaPeerable peer, IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            var target = Get(handle);
            if (target.Peer == peer)
                target.Peer = null;
            DeleteRef(handle);
        }

        /// <summary>The managed value a handle stands for (string, array, collection or peer).</summary>
        public static object ToManaged(IntPtr handle) => Get(handle)?.Managed;

        /// <summary>The Java class name of a managed type: its nearest registered type.</summary>
        public static string JniTypeName(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                    return register.Name;
            }
            return "java/lang/Object";
        }

        /// <summary>Whether an object is an instance of the named class: its own class, or a registered
        /// type or interface of its peer.</summary>
        public static bool IsInstanceOf(JniHeapObject target, string className)
        {
            if (target == null || target.ClassName == className || className == "java/lang/Object")
                return true;
            if (target.Peer == null)
                return false;
            var type = target.Peer.GetType();
            return Enumerable.Repeat(type, 1).Concat(type.GetInterfaces()).Concat(BaseTypes(type))
                .Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == className);
        }

        static IEnumerable<Type> BaseTypes(Type type)
        {
            for (var t = type.BaseType; t != null; t = t.BaseType)
                yield return t;
        }
    }
}
