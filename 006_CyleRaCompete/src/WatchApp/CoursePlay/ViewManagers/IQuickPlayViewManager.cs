/*
 * Quick play screen callbacks: refresh the UI, go to round setup or the active round, show the
 * scorecard, and handle a missing sign-in.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface IQuickPlayViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateUi();

        void ContinueToSetupRoundView();

        void ContinueToActiveRoundView();

        void ShowRoundScorecard();

        void OnNotAuthenticated();
    }
}
