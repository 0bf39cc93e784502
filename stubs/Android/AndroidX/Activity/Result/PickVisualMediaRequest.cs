// Stands in for AndroidX.Activity.Result.PickVisualMediaRequest (Xamarin.AndroidX.Activity): what the photo picker may pick.
using Android.Runtime;

namespace AndroidX.Activity.Result
{
    [Register("androidx/activity/result/PickVisualMediaRequest", DoNotGenerateAcw = true)]
    public class PickVisualMediaRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder SetMediaType(Java.Lang.Object mediaType) => this;

            public PickVisualMediaRequest Build() => new PickVisualMediaRequest();
        }
    }
}
