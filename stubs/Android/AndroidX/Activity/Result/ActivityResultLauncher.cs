// Stands in for AndroidX.Activity.Result.ActivityResultLauncher (Xamarin.AndroidX.Activity): starts a
// registered contract. The photo picker (PickVisualMedia) picks the image file the device setting
// PICKED_PHOTO names (the environment variable CYLERA_DEVICE_PICKED_PHOTO, else that key of the JSON
// file CYLERA_DEVICE_SETTINGS names, as the device stand-in reads its facts) and answers its Uri;
// with none named, the golfer cancelled and the answer is null.
using System;
using System.IO;
using System.Text.Json;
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
            var photo = Environment.GetEnvironmentVariable("CYLERA_DEVICE_PICKED_PHOTO");
            var settings = Environment.GetEnvironmentVariable("CYLERA_DEVICE_SETTINGS");
            if (string.IsNullOrEmpty(photo) && !string.IsNullOrEmpty(settings) && File.Exists(settings))
            {
                using var document = JsonDocument.Parse(File.ReadAllText(settings));
                photo = document.RootElement.TryGetProperty("PICKED_PHOTO", out var value) ? value.GetString() : null;
            }

            return string.IsNullOrEmpty(photo) ? null : photo;
        }
    }
}
