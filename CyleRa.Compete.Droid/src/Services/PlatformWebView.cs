using Android.Graphics;
using Android.Webkit;
using CyleRa.Compete.WebView.Interfaces;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The core's web view over Android's: a load the app asks for is offered to the delegate
    /// first and runs on the UI thread, a link followed in the page is the delegate's to take
    /// over, and the page events go to the delegate.
    /// </summary>
    public class PlatformWebView : WebViewClient, IWebView
    {
        private readonly Android.Webkit.WebView view;

        public PlatformWebView(Android.Webkit.WebView view)
        {
            this.view = view;
            view.SetWebViewClient(this);
        }

        public IWebViewDelegate Delegate { get; set; }

        public string CurrentUrl => view.Url;

        public void LoadUrlRequest(string url, bool clearCache = false) => OnUiThread(() =>
        {
            if (Delegate?.ShouldLoadUrlRequest(url) == false)
            {
                return;
            }

            if (clearCache)
            {
                view.ClearCache(true);
            }

            view.LoadUrl(url);
        });

        public void ReloadContent() => OnUiThread(view.Reload);

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
        {
            return Delegate?.ShouldStartNavigation(request.Url.ToString()) == false;
        }

        public override void OnPageStarted(Android.Webkit.WebView view, string url, Bitmap favicon)
        {
            Delegate?.DidStartNavigation(this, url);
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            Delegate?.DidFinishNavigation(this, url);
        }

        private static void OnUiThread(System.Action action) => Android.App.Application.SynchronizationContext.Send(_ => action(), null);
    }
}
