// Stands in for Java.Lang.Class (Mono.Android): a class's reflection handle; the stand-in's classes
// are the .NET types, so their declared fields and methods are the .NET members.
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        readonly System.Type type;

        Class(System.Type type)
        {
            this.type = type;
        }

        public static Class FromType(System.Type type) => new Class(type);

        /// <summary>The field of that name; NoSuchFieldException (a Java exception) when there is none.</summary>
        public Reflect.Field GetDeclaredField(string name) => new Reflect.Field(type.GetField(name, Declared) ?? throw new Exception("java.lang.NoSuchFieldException: " + name));

        /// <summary>The method of that name; NoSuchMethodException (a Java exception) when there is none.</summary>
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => new Reflect.Method(type.GetMethod(name, Declared, null, System.Array.ConvertAll(parameterTypes, c => c.type), null) ?? throw new Exception("java.lang.NoSuchMethodException: " + name));
    }
}
