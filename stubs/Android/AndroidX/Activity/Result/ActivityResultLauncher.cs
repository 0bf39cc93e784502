// Stands in for AndroidX.Activity.Result.ActivityResultLauncher (Xamarin.AndroidX.Activity): starts a
// registered contract. The photo picker (PickVisualMedia) picks the image file the device setting
// PICKED_PHOTO names (the environment variable CYLERA_DEVICE_PICKED_PHOTO, else that key of the JSON
// file CYLERA_DEVICE_SETTINGS names, as the device stand-in reads its facts: its DeviceSettings) and answers its Uri;
// with none named, the golfer cancelled and the answer is null.
using Android.Runtime;
using AndroidX.Activity.Result.Contract;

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

        public void Launch(Java.Lang.Object input)
        {
            if (contract is ActivityResultContracts.PickVisualMedia)
            {
                var photo = PickedPhoto();
                callback.OnActivityResult(photo == null ? null : Android.Net.Uri.FromFile(new Java.IO.File(photo)));
            }
        }

        static string PickedPhoto()
        {
            var photo = Microsoft.Maui.DeviceSettings.Get("PICKED_PHOTO");
            return string.IsNullOrEmpty(photo) ? null : photo;
        }
    }
}
