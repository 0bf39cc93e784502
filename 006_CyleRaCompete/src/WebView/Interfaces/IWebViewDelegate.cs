/*
 * Web view hooks: two bool checks, ShouldLoadUrlRequest and ShouldStartNavigation, plus
 * notifications when navigation starts, finishes or fails.
 */
using System;

namespace CyleRa.Compete.WebView.Interfaces
{
    public interface IWebViewDelegate
    {
        bool ShouldLoadUrlRequest(string url);

        bool ShouldStartNavigation(string url);

        void DidStartNavigation(object sender, string url);

        void DidFinishNavigation(object sender, string url);

        void DidFailNavigation(object sender, Exception error);
    }
}
