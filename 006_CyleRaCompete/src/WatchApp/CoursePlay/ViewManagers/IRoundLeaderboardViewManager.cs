/*
 * Leaderboard screen with busy progress and a callback for when its items are updated.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.WatchApp.Core.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface IRoundLeaderboardViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnLeaderboardItemsUpdated();
    }
}
