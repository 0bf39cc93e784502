// Stands in for Square.Retrofit2.ICallback (Square.Retrofit2): the peer interface of retrofit2/Callback.
using Android.Runtime;
using Java.Interop;

namespace Square.Retrofit2
{
    [Register("retrofit2/Callback", "", "Square.Retrofit2.ICallbackInvoker")]
    public partial interface ICallback : IJavaObject, IJavaPeerable
    {
        void OnFailure(ICall call, Java.Lang.Throwable t);

        void OnResponse(ICall call, Response response);
    }
}
