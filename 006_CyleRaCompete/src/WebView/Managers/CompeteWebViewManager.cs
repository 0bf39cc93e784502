/*
 * Hands URLs to a deep-link service before a web view navigates: when TryOpenDeepLink succeeds,
 * ShouldStartNavigation returns false so the view does not navigate, and any other URL is allowed
 * through.
 */
namespace CyleRa.Compete.WebView.Managers
{
    using DeepLinking.Interfaces;
    using Interfaces;
    using System;

    public class CompeteWebViewManager : WebViewManager
    {
        protected IDeepLinkService DeepLinkService { get; }

        public CompeteWebViewManager(IWebView webView, IDeepLinkService deepLinkService) : base(webView)
        {
            DeepLinkService = deepLinkService ?? throw new ArgumentNullException(nameof(deepLinkService));
        }

        public override bool ShouldStartNavigation(string url)
        {
            if (DeepLinkService.TryOpenDeepLink(url, out var deepLink))
            {
                return false;
            }

            return true;
        }
    }
}
