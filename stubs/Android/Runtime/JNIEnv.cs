// Stands in for Android.Runtime.JNIEnv: the JNI functions the bindings call, over the
// stand-in's heap (strings, arrays, classes, references). Method calls reach no Java: they are
// recorded in Java.Interop.JniCallLog and answer Java's default (null/false), except that a method
// declared to return an object of an SDK's own class answers a new, empty object of that class.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("java/lang/String", text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JniHeap.ToManaged(value);
            Release(value, transfer);
            return text;
        }

        /// <summary>A new, unconstructed object of the named class (a local reference).</summary>
        public static IntPtr AllocObject(string jniClassName)
        {
            return JniHeap.NewRef(new JniHeapObject(jniClassName));
        }

        public static void DeleteLocalRef(IntPtr handle) => JniHeap.DeleteRef(handle);

        public static void DeleteGlobalRef(IntPtr handle) => JniHeap.DeleteRef(handle);

        public static IntPtr NewGlobalRef(IntPtr handle) => JniHeap.NewRef(handle);

        /// <summary>A new local reference to the peer's Java object (null reference for null).</summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : JniHeap.NewRef(value.Handle);
        }

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            return JniHeap.NewRef(JniHeap.Class(JniHeap.Get(handle).ClassName));
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return JniHeap.Get(handle)?.ClassName.Replace('/', '.');
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr classRef)
        {
            return JniHeap.IsInstanceOf(JniHeap.Get(handle), (string)JniHeap.ToManaged(classRef));
        }

        public static IntPtr GetMethodID(IntPtr classRef, string name, string signature)
        {
            return JniHeap.NewMethodId((string)JniHeap.ToManaged(classRef), name, signature);
        }

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId) => Call(handle, methodId, null);

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args) => Call(handle, methodId, args);

        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId) => CallObjectMethod(handle, methodId, null);

        /// <summary>Records the call; an SDK's own class as the declared return (an editor a manager hands
        /// out) answers a new object of it, a platform or library type (string, collection, JSON) null.</summary>
        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId, JValue* args)
        {
            Call(handle, methodId, args);
            var signature = JniHeap.Method(methodId).Signature;
            var returned = signature.Substring(signature.IndexOf(')') + 1);
            if (!returned.StartsWith("L", StringComparison.Ordinal) || Array.Exists(PlatformPackages, p => returned.StartsWith(p, StringComparison.Ordinal)))
                return IntPtr.Zero;
            return JniHeap.NewRef(new JniHeapObject(returned.Substring(1, returned.Length - 2)));
        }

        /// <summary>The packages of Java's, Android's and the libraries' own types, as return types begin.</summary>
        static readonly string[] PlatformPackages = { "Ljava/", "Ljavax/", "Landroid/", "Landroidx/", "Lorg/", "Lkotlin/" };

        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId) => CallBooleanMethod(handle, methodId, null);

        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId, JValue* args)
        {
            Call(handle, methodId, args);
            return false;
        }

        static unsafe void Call(IntPtr handle, IntPtr methodId, JValue* args)
        {
            var target = JniHeap.Get(handle) ?? throw new NullReferenceException("JNI call on a null reference.");
            var method = JniHeap.Method(methodId);
            JniCallLog.Record(new JniCall(method.Type, method.Name, method.Signature, target.Peer, JniCallLog.Decode(method.Signature, (JniArgumentValue*)args)));
        }

        /// <summary>A Java array holding a copy of the elements (null reference for null).</summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : JniHeap.NewRef(new JniHeapObject("[Ljava/lang/Object;", array.Clone()));
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var source = (Array)JniHeap.ToManaged(handle);
            Release(handle, transfer);
            if (source == null)
                return null;
            var copy = Array.CreateInstance(elementType, source.Length);
            Array.Copy(source, copy, source.Length);
            return copy;
        }

        /// <summary>Copies managed elements into the Java array.</summary>
        public static void CopyArray<T>(T[] source, IntPtr destination)
        {
            Array.Copy(source, (Array)JniHeap.ToManaged(destination), source.Length);
        }

        /// <summary>Copies the Java array's elements into the managed array.</summary>
        public static void CopyArray<T>(IntPtr source, T[] destination)
        {
            Array.Copy((Array)JniHeap.ToManaged(source), destination, destination.Length);
        }

        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHeap.DeleteRef(handle);
        }
    }
}
