// Stands in for Java.Lang.Object (Mono.Android), the conversions half: an int boxes into a
// java.lang.Integer and back, as Mono.Android's operators do (View.Tag = 5; (int)view.Tag).
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(int value) => new Integer(value);

        /// <summary>The int an Integer holds; any other object fails the cast.</summary>
        public static explicit operator int(Object value) => ((Integer)value).IntValue();
    }
}
