// Stands in for AndroidX.Activity.Result.Contract.ActivityResultContracts (Xamarin.AndroidX.Activity): the stock contracts (the photo picker).
using Android.Runtime;

namespace AndroidX.Activity.Result.Contract
{
    [Register("androidx/activity/result/contract/ActivityResultContracts", DoNotGenerateAcw = true)]
    public class ActivityResultContracts : Java.Lang.Object
    {
        /// <summary>Picks one image or video; the result is its Uri, or null.</summary>
        public class PickVisualMedia : Java.Lang.Object
        {
            /// <summary>Only images.</summary>
            public sealed class ImageOnly : Java.Lang.Object
            {
                ImageOnly()
                {
                }

                public static ImageOnly Instance { get; } = new ImageOnly();
            }
        }
    }
}
