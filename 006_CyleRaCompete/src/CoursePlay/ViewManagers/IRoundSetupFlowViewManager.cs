/*
 * Steps shared by setup flow screens: advance to the next setup view, or start the active round.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.AppSettings.Model;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundSetupFlowViewManager : IBaseViewManager, IProgressViewManager
    {
        void ContinueToNextSetupView();

        void ContinueToActiveRoundView(RoundStartingView startingView);
    }
}
