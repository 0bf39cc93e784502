// Stands in for Android.Text.ISpanned (Mono.Android): text with markup spans over it.
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence
    {
    }
}
