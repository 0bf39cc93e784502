/*
 * Course search screen for the watch, adding a hook to continue into the active round.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface ISelectCourseViewManager : ICourseSearchViewManager, IBaseViewManager, IProgressViewManager
    {
        void OnContinueToActiveRound();
    }
}
