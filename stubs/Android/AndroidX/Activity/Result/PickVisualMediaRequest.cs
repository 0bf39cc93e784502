// Stands in for AndroidX.Activity.Result.PickVisualMediaRequest (Xamarin.AndroidX.Activity): what the photo picker may pick.
using Android.Runtime;
using AndroidX.Activity.Result.Contract;

namespace AndroidX.Activity.Result
{
    [Register("androidx/activity/result/PickVisualMediaRequest", DoNotGenerateAcw = true)]
    public class PickVisualMediaRequest : Java.Lang.Object
    {
        public Java.Lang.Object MediaType { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly PickVisualMediaRequest request = new PickVisualMediaRequest();

            public Builder SetMediaType(Java.Lang.Object mediaType)
            {
                request.MediaType = mediaType;
                return this;
            }

            public PickVisualMediaRequest Build() => request;
        }
    }
}
