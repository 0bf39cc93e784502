// Stands in for Android.Webkit.WebSettings (Mono.Android): a web view's settings.
using Android.Runtime;

namespace Android.Webkit
{
    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
        }

        public CacheModes CacheMode { get; set; }

        public bool LoadWithOverviewMode { get; set; }

        public bool UseWideViewPort { get; set; }
    }
}
