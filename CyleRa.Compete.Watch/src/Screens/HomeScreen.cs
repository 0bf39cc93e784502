using Android.OS;
using Android.Views;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Navigation;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The watch's first screen (HomeViewModel): quick play once the phone's golfer is known, else a
    /// request to sign in on the phone, until the phone's account changes.
    /// </summary>
    public class HomeScreen : Fragment, IHomeViewManager
    {
        private HomeViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_home, container, false);
            viewModel = new HomeViewModel(this, Locator.Get<IWatchAuthService>());
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void ShowQuickPlay() => WatchActivity.Current?.OpenScreen(this, WatchActivity.QuickPlay, false);

        public void ShowResumeRound() => WatchActivity.Current?.OpenScreen(this, WatchActivity.Round);

        public void OnNotAuthenticated()
        {
            Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.watch_home_message).Visibility = ViewStates.Visible);
        }
    }
}
