// Stands in for Android.Runtime.TypeManager: Java-to-managed type mappings, and the managed peer
// made for a Java object that has none yet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    public static class TypeManager
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        /// <summary>Registers, per Java package, the lookup that turns a Java class name into a type.</summary>
        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (gate)
                for (var i = 0; i < packageNames.Length; i++)
                    packages[packageNames[i]] = lookups[i];
        }

        /// <summary>The managed type a registered package maps a Java class to (null when none does).</summary>
        static Type LookupRegistered(string jniClassName)
        {
            var slash = jniClassName.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (gate)
                packages.TryGetValue(slash < 0 ? "" : jniClassName.Substring(0, slash), out lookup);
            return lookup?.Invoke(jniClassName);
        }

        /// <summary>Finds "javaType:ManagedType" in the mappings and returns the managed type name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var prefix = javaType + ":";
            return mappings.FirstOrDefault(m => m.StartsWith(prefix, StringComparison.Ordinal))?.Substring(prefix.Length);
        }

        /// <summary>Makes the managed peer for a Java object: the type a registered package maps its class
        /// to, else the type itself, or for an interface or abstract class its invoker (named by [Register] or by the "Invoker" suffix).</summary>
        internal static object CreatePeer(IntPtr handle, Type type)
        {
            var registered = LookupRegistered(JniHeap.Get(handle).ClassName);
            if (registered != null && type.IsAssignableFrom(registered))
                type = registered;
            if (type.IsInterface || type.IsAbstract)
            {
                var connector = type.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
                var name = string.IsNullOrEmpty(connector) ? type.FullName + "Invoker" : connector.Split(',')[0].Trim();
                type = type.Assembly.GetType(name) ?? type.Assembly.GetType(type.FullName + "Invoker")
                    ?? throw new InvalidCastException($"No invoker for {type.FullName}.");
            }
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }
    }
}
