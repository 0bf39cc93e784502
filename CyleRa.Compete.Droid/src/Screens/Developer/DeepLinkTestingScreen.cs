using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.DeepLinking.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The deep link tester (no view model): opens the link typed in the app, as an app link would.
    /// </summary>
    public class DeepLinkTestingScreen : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_deep_link_testing, container, false);
            var url = view.FindViewById<EditText>(Resource.Id.dev_link_url);
            view.FindViewById(Resource.Id.dev_link_open).Click += (s, e) => DeepLinkUtil.TryOpenUrl(url.Text);
            return view;
        }
    }
}
