/*
 * Watch score input view that extends the shared input view manager and adds a way to dismiss
 * itself.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface IRoundScoringInputViewManager : global::CyleRa.Compete.CoursePlay.ViewManagers.IRoundScoringInputViewManager, IBaseViewManager, IProgressViewManager
    {
        void DismissView();
    }
}
