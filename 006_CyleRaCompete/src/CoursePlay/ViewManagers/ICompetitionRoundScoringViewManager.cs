/*
 * Round scoring view for a competition, adding a leaderboard action plus visibility and busy
 * state.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ICompetitionRoundScoringViewManager : IRoundScoringViewManager, IBaseViewManager, IProgressViewManager, ILifecycleViewManager
    {
        void ShowLeaderboard();
    }
}
