// Stands in for Square.Retrofit2.ICall (Square.Retrofit2): the peer interface of retrofit2/Call.
using Android.Runtime;
using Java.Interop;

namespace Square.Retrofit2
{
    [Register("retrofit2/Call", "", "Square.Retrofit2.ICallInvoker")]
    public partial interface ICall : IJavaObject, IJavaPeerable
    {
    }
}
