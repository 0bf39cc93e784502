// Stands in for Android.Webkit.WebView (Mono.Android): shows web content; the stand-in keeps the
// loaded data (decoded) and its settings, the page it loaded by URL (there is no network: a page
// loads at once) and the client it tells, and lets the host follow a link in the page.
using System;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : ViewGroup
    {
        WebViewClient client = new WebViewClient();

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>The content last loaded, as text.</summary>
        public string LoadedData { get; private set; }

        public string LoadedMimeType { get; private set; }

        /// <summary>The page shown (loaded by URL or followed), null before one.</summary>
        public string Url { get; private set; }

        /// <summary>Loads data given inline; "base64" encoding is decoded.</summary>
        public void LoadData(string data, string mimeType, string encoding)
        {
            LoadedMimeType = mimeType;
            LoadedData = encoding == "base64" ? Encoding.UTF8.GetString(Base64.Decode(data, Base64Flags.Default)) : data;
        }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client ?? new WebViewClient();
        }

        /// <summary>Loads a page by URL: the client sees it start and finish (the app asked, so it is not asked to override it).</summary>
        public void LoadUrl(string url)
        {
            client.OnPageStarted(this, url, null);
            Url = url;
            client.OnPageFinished(this, url);
        }

        public void Reload()
        {
            if (Url != null)
                LoadUrl(Url);
        }

        public void ClearCache(bool includeDiskFiles)
        {
        }

        /// <summary>
        /// The user follows a link in the page (the host's "follow" command): the client may take
        /// it over, else the page loads. True when it loaded.
        /// </summary>
        public bool FollowLink(string url)
        {
            if (client.ShouldOverrideUrlLoading(this, new WebResourceRequest(Android.Net.Uri.Parse(url))))
                return false;
            LoadUrl(url);
            return true;
        }

        public override string ToString() => base.ToString() + (Url != null ? " " + Url : " [" + LoadedMimeType + "] " + LoadedData);

        /// <summary>A request for a followed link, as the client is given it.</summary>
        sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public WebResourceRequest(Android.Net.Uri url)
            {
                Url = url;
            }

            public Android.Net.Uri Url { get; }
        }
    }
}
