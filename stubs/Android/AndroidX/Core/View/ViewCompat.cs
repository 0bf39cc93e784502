// Stands in for AndroidX.Core.View.ViewCompat (Xamarin.AndroidX.Core): view constants and helpers.
using Android.Runtime;

namespace AndroidX.Core.View
{
    [Register("androidx/core/view/ViewCompat", DoNotGenerateAcw = true)]
    public class ViewCompat : Java.Lang.Object
    {
        public const int ScrollAxisHorizontal = 1;

        public const int ScrollAxisVertical = 2;
    }
}
