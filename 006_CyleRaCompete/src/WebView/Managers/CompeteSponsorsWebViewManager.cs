/*
 * Extends the base web view manager so that selected URLs run an action registered in LinkAction
 * instead of navigating, and every load clears the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.WebView.Interfaces;
using CyleRa.Compete.WebView.Managers;

namespace CyleRa.Compete.WebView.Managers
{
    public class CompeteSponsorsWebViewManager : CompeteWebViewManager
    {
        public Dictionary<string, Action> LinkAction { get; set; }

        public CompeteSponsorsWebViewManager(IWebView webView, IDeepLinkService deepLinkService)
            : base(webView, deepLinkService)
        {
        }

        public override Task LoadUrlRequest(string url, bool clearCache = false)
        {
            // The caller's clearCache value is ignored; true is always passed.
            return base.LoadUrlRequest(url, true);
        }

        public override bool ShouldStartNavigation(string url)
        {
            // The URL must match a key exactly; a null LinkAction falls through to the base check.
            if (LinkAction?.TryGetValue(url, out var action) == true)
            {
                action?.Invoke();
                // False cancels the navigation once the action has run.
                return false;
            }

            return base.ShouldStartNavigation(url);
        }
    }
}
