/*
 * Combines round game management and scorecard access, adding the watch's own round game object.
 */
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchRoundGameManager : IRoundGameManager, IRoundScorecardProvider
    {
        WatchRoundGame WatchRoundGame { get; }
    }
}
