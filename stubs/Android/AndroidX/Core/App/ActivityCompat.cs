// Stands in for AndroidX.Core.App.ActivityCompat (Xamarin.AndroidX.Core): activity helpers for older
// platforms; 028's public profile imports the namespace and calls none of them.
using Android.Runtime;

namespace AndroidX.Core.App
{
    [Register("androidx/core/app/ActivityCompat", DoNotGenerateAcw = true)]
    public class ActivityCompat : Java.Lang.Object
    {
    }
}
