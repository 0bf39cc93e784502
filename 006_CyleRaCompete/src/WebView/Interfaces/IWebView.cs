/*
 * Web view wrapper that loads a URL, with optional cache clearing, reloads, and reports to a
 * delegate.
 */
namespace CyleRa.Compete.WebView.Interfaces
{
    public interface IWebView
    {
        IWebViewDelegate Delegate { get; set; }

        string CurrentUrl { get; }

        void LoadUrlRequest(string url, bool clearCache = false);

        void ReloadContent();
    }
}
