/*
 * Watch scorecard view that extends the shared scorecard manager and adds score entry and closing.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public interface IRoundScorecardViewManager : global::CyleRa.Compete.CoursePlay.ViewManagers.IRoundScorecardViewManager, IBaseViewManager, IProgressViewManager
    {
        void ShowScoreUpdateView();

        void CloseView();
    }
}
