/*
 * Hole picker view that can continue into the active round.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface ISelectHoleViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnContinueToActiveRound();
    }
}
