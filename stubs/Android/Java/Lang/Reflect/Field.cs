// Stands in for Java.Lang.Reflect.Field (Mono.Android): reads a field; a private one only once made accessible.
using System.Reflection;
using Android.Runtime;

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Field", DoNotGenerateAcw = true)]
    public sealed class Field : Object
    {
        readonly FieldInfo field;

        internal Field(FieldInfo field)
        {
            this.field = field;
        }

        public bool Accessible { get; set; }

        public Object Get(Object obj)
        {
            if (!field.IsPublic && !Accessible)
                throw new Exception("java.lang.IllegalAccessException: " + field.Name);
            return field.GetValue(field.IsStatic ? null : obj) as Object;
        }
    }
}
