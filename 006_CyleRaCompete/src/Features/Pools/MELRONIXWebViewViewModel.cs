/*
 * Closes the web view and hands over to the pools sign-in path whenever interception is on and a
 * navigation starts toward the web sign-in address.
 */
namespace CyleRa.Compete.Features.Pools
{
    using System;
    using CyleRa.Compete.Base.ViewModels;
    using CyleRa.Compete.Services.WKWs;
    using CyleRa.Compete.WebView.Managers;

    public class MELRONIXWebViewViewModel : WebViewViewModel
    {
        /// <summary>
        /// Null when the base manager is not this interface type, in which case the close below is
        /// skipped.
        /// </summary>
        protected IWKWWebViewViewManager MELRONIXViewManager => BaseViewManager as IWKWWebViewViewManager;

        public bool InterceptSignIn { get; set; }

        public MELRONIXWebViewViewModel(
            IWKWWebViewViewManager viewManager,
            WebViewManager webViewManager)
            : base(viewManager, webViewManager)
        {
        }

        protected override void OnWebViewNavigationStarted(
            object sender,
            NavigationEventArgs e)
        {
            base.OnWebViewNavigationStarted(sender, e);

            // A null URL counts as not sign-in; the prefix match ignores case.
            bool isSignInUrl = e.Url?.StartsWith(
                Constants.WebSignInUrl,
                StringComparison.InvariantCultureIgnoreCase)
                ?? false;

            if (InterceptSignIn && isSignInUrl)
            {
                MELRONIXViewManager?.CloseWebView(PoolsFlowHelper.OpenSignIn);
            }
        }
    }
}
