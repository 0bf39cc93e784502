// Stands in for Android.Content.ISharedPreferences (Mono.Android): the peer interface of android/content/SharedPreferences.
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    [Register("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
    public partial interface ISharedPreferences : IJavaObject, IJavaPeerable
    {
    }
}
