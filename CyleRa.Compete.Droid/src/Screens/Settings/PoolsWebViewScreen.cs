using System;
using Android.OS;
using Android.Views;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.WebView.Managers;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The pools pages (006's MELRONIXWebViewViewModel), where the pools flow opens them: a page
    /// that goes to the pools' own sign-in closes the web view, and the app signs the golfer in
    /// to the pools itself.
    /// </summary>
    public class PoolsWebViewScreen : Fragment, IWKWWebViewViewManager
    {
        public const string Name = "pools_web_view";

        private readonly Page page;
        private MELRONIXWebViewViewModel viewModel;

        public PoolsWebViewScreen(Page page)
        {
            this.page = page;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_web_view, container, false);
            var web = new PlatformWebView(view.FindViewById<Android.Webkit.WebView>(Resource.Id.acct_web_view));
            viewModel = new MELRONIXWebViewViewModel(this, new WebViewManager(web)) { InterceptSignIn = true };
            viewModel.LoadUrl(page.Url, page.ClearCache);
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void CloseWebView(Action onClosed) => Activity?.RunOnUiThread(() =>
        {
            Activity.SupportFragmentManager.PopBackStack();
            onClosed?.Invoke();
        });

        /// <summary>
        /// The page to open, and whether the web view drops its earlier session first.
        /// </summary>
        public record Page(string Url, bool ClearCache);
    }
}
