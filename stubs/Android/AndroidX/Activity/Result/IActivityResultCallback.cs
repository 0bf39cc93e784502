// Stands in for AndroidX.Activity.Result.IActivityResultCallback (Xamarin.AndroidX.Activity): receives a launched contract's result.
namespace AndroidX.Activity.Result
{
    public interface IActivityResultCallback
    {
        void OnActivityResult(Java.Lang.Object result);
    }
}
