// Stands in for Android.Text.IInputFilter (Mono.Android): a rule applied to text as it is set.
namespace Android.Text
{
    public interface IInputFilter
    {
    }
}
