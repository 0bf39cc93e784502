// Stands in for Android.Webkit.WebViewClient (Mono.Android): what a web view tells the app about
// its pages; the plain client lets every link load and does nothing on the page events.
using Android.Graphics;
using Android.Runtime;

namespace Android.Webkit
{
    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        /// <summary>True takes the followed link over, so the web view does not load it.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }
}
