/*
 * Active round screen callbacks for game-loaded, hole, GPS and score updates, plus showing the
 * explainer overlay, score entry, leaderboard and scorecard, and closing.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.WatchApp.Core.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewManagers
{
    public interface IRoundScoringViewManager : IBaseViewManager, IProgressViewManager
    {
        void ShowExplainerOverlay();

        void OnRoundGameLoaded();

        void OnHoleUpdated();

        void OnGpsUpdated();

        void OnScoreUpdated();

        void ShowScoreUpdateView();

        void ShowLeaderboard();

        void ShowRoundScorecard();

        void CloseView();
    }
}
