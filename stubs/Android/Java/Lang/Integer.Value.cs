// Stands in for Java.Lang.Integer (Mono.Android), the value half: a boxed int.
namespace Java.Lang
{
    public sealed partial class Integer
    {
        readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public int IntValue() => value;

        public override string ToString() => value.ToString();
    }
}
