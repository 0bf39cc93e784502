// Stands in for Android.Provider.Settings (Mono.Android): the intent actions and extras that open the
// phone's settings pages (an intent without a component: the stand-in records it as started outside the app).
using Android.Runtime;

namespace Android.Provider
{
    [Register("android/provider/Settings", DoNotGenerateAcw = true)]
    public sealed class Settings : Java.Lang.Object
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";

        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
    }
}
