using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.DeepLinking.ViewModels;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Where an opened deep link leads (the launcher's DeepLinkViewModel): each member opens its screen by name
    /// over the tabs, on the UI thread (a notice's link comes from a background lookup); a link to the Invites tab
    /// first closes what is open over the tabs.
    /// </summary>
    public class DeepLinkViewManager : IDeepLinkViewManager, IProgressViewManager
    {
        public void ShowCompetitionsSearch() => Open("location_search");

        public void ShowCompetitionsCreate() => Open("create_competition");

        public void ShowCompetitionDetails(string searchCode) => Open("competition_details", searchCode);

        public void ShowCompetitionLeaderboard(string searchCode) => Open("live_leaderboard", searchCode);

        public void ShowRoundHistory() => Open(Screens.Results.RoundHistoryScreen.Name);

        /// <summary>
        /// No screen shows another golfer's round: the Play tab, as the view model does for a link without its ids.
        /// </summary>
        public void OpenPublicRound(int outingID, int outingRoundID) => MainActivity.Current?.RunOnUiThread(() => MainActivity.Current?.NavigateToPlayTab());

        public void JoinRound(int outingID, int outingRoundID)
        {
            _ = OutingsUtil.JoinPublicRoundAsync(this, outingID, outingRoundID, null);
        }

        public void ShowFriendsList() => Open(MainActivity.FriendsScreen);

        public void ShowActivityFeed() => Open(Screens.Account.ActivityFeedScreen.Name);

        public void ShowNotifications() => Open("notifications");

        public void ShowUserProfile(long id) => Open(MainActivity.PublicProfileScreen, id);

        public void VerifyTopViewPreviousFeatureActivation() => MainActivity.Current?.RunOnUiThread(() =>
        {
            var screens = MainActivity.Current?.SupportFragmentManager;
            while (screens?.BackStackEntryCount > 0 && screens.PopBackStackImmediate())
            {
            }
        });

        /// <summary>
        /// No view model asks to resume a round through a link.
        /// </summary>
        public void ResumeRound()
        {
        }

        public void ShowCoursePlayMELRONIXPools() => Open(Screens.Settings.PoolsLoginScreen.Name);

        public void IsBusy(bool isBusy)
        {
        }

        private static void Open(string screen, object argument = null) => MainActivity.Current?.RunOnUiThread(() => MainActivity.Current?.OpenScreen(screen, argument));
    }
}
