/*
 * Tee picker view told about item updates, a selected tee, a missing sign-in, and continuing to
 * the round.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface ISelectTeesViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnNotAuthenticated();

        void OnTeeItemsUpdated();

        void OnTeeItemSelected();

        void OnContinueToActiveRound();
    }
}
