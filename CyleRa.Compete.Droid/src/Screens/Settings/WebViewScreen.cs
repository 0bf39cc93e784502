using Android.OS;
using Android.Views;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.WebView.Managers;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The in-app web view (006's WebViewViewModel with CompeteWebViewManager), opened with the
    /// page's URL where the code opens a web page (legal links, the handicap purchase page, an
    /// activity's destination): a followed link that is one of the app's deep links opens in the
    /// app and the page stays; any other link loads.
    /// </summary>
    public class WebViewScreen : Fragment, IWebViewViewManager
    {
        public const string Name = "web_view";

        private readonly string url;
        private WebViewViewModel viewModel;

        public WebViewScreen(string url)
        {
            this.url = url;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_web_view, container, false);
            var page = new PlatformWebView(view.FindViewById<Android.Webkit.WebView>(Resource.Id.acct_web_view));
            viewModel = new WebViewViewModel(this, new CompeteWebViewManager(page, Locator.Get<IDeepLinkService>()));
            viewModel.LoadUrl(url);
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }
    }
}
