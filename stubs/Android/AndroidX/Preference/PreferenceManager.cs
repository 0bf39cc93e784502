// Stands in for AndroidX.Preference.PreferenceManager (Xamarin.AndroidX.Preference): the app's
// default shared preferences, where SDKs such as the consent platform keep their IAB values.
using Android.Content;
using Android.Runtime;

namespace AndroidX.Preference
{
    [Register("androidx/preference/PreferenceManager", DoNotGenerateAcw = true)]
    public class PreferenceManager : Java.Lang.Object
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => DefaultSharedPreferences.Instance;
    }
}
