/*
 * Destinations a deep link can open. These include competition search and create, details or
 * leaderboard by string search code, round history, and a public round opened or joined by outing
 * ids. They also cover friends, activity, notifications, a user profile by long id, resuming a
 * round, and the pools screen, plus checking the top view's earlier feature activation.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.DeepLinking.ViewModels
{
    public interface IDeepLinkViewManager : IBaseViewManager
    {
        void ShowCompetitionsSearch();

        void ShowCompetitionsCreate();

        void ShowCompetitionDetails(string searchCode);

        void ShowCompetitionLeaderboard(string searchCode);

        void ShowRoundHistory();

        void OpenPublicRound(int outingID, int outingRoundID);

        void JoinRound(int outingID, int outingRoundID);
        void ShowFriendsList();
        void ShowActivityFeed();
        void ShowNotifications();

        void ShowUserProfile(long id);

        void VerifyTopViewPreviousFeatureActivation();

        void ResumeRound();

        void ShowCoursePlayMELRONIXPools();
    }
}
