// Stands in for Java.Lang.Reflect.Method (Mono.Android): calls a method; a private one only once made accessible.
using System.Reflection;
using Android.Runtime;

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Method", DoNotGenerateAcw = true)]
    public sealed class Method : Object
    {
        readonly MethodInfo method;

        internal Method(MethodInfo method)
        {
            this.method = method;
        }

        public bool Accessible { get; set; }

        public Object Invoke(Object obj, params Object[] args)
        {
            if (!method.IsPublic && !Accessible)
                throw new Exception("java.lang.IllegalAccessException: " + method.Name);
            return method.Invoke(method.IsStatic ? null : obj, args) as Object;
        }
    }
}
