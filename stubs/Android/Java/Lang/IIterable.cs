// Stands in for Java.Lang.IIterable (Mono.Android): the peer interface of java/lang/Iterable.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
    public partial interface IIterable : IJavaObject, IJavaPeerable
    {
    }
}
