// Stands in for AndroidX.Activity.Result.ActivityResultLauncher (Xamarin.AndroidX.Activity): starts a
// registered contract. The stand-in's device answers a photo pick when the host picks a file
// (Instrumentation.PickPhoto); until then the launcher waits.
using Android.Runtime;

namespace AndroidX.Activity.Result
{
    [Register("androidx/activity/result/ActivityResultLauncher", DoNotGenerateAcw = true)]
    public class ActivityResultLauncher : Java.Lang.Object
    {
        readonly Java.Lang.Object contract;
        readonly IActivityResultCallback callback;

        internal ActivityResultLauncher(Java.Lang.Object contract, IActivityResultCallback callback)
        {
            this.contract = contract;
            this.callback = callback;
        }

        /// <summary>The launcher whose picker is open, waiting for the user's choice.</summary>
        internal static ActivityResultLauncher Waiting { get; private set; }

        public void Launch(Java.Lang.Object input) => Waiting = this;

        /// <summary>Hands the chosen result (null: cancelled) to the callback.</summary>
        internal void Deliver(Java.Lang.Object result)
        {
            Waiting = null;
            callback.OnActivityResult(result);
        }
    }
}
