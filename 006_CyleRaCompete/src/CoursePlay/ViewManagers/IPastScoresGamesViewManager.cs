/*
 * Scores and games view for a past round, adding a way to close it.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IPastScoresGamesViewManager : IScoresGamesViewManager, IBaseViewManager, IProgressViewManager
    {
        void CloseScoresGamesView();
    }
}
