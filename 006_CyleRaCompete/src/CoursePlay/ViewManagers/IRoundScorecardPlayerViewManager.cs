/*
 * A single player's scorecard view: the round scorecard contract plus that player's PlayerInfo.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScorecardPlayerViewManager : IRoundScorecardViewManager, IBaseViewManager, IProgressViewManager
    {
        PlayerInfo PlayerInfo { get; }
    }
}
