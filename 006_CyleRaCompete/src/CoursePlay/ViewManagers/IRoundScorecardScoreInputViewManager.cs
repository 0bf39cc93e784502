/*
 * Scorecard with score entry: refresh one player score at an IndexPair, open score update for a
 * HoleScoreChange, close, go to confirmation with the round detail, switch to the play tab, and
 * expose the round game manager.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScorecardScoreInputViewManager : IRoundScorecardViewManager
    {
        void OnPlayerScoreUpdated(IndexPair scoreItemIndexPath);

        void ShowScoreUpdateView(HoleScoreChange scoreChangeContext);

        void CloseScorecardView();

        void ContinueToConfirmationView(GolfOutingRoundDetail outingRoundDetail);

        void ShowPlayTab();

        /// <summary>
        /// Callers through this interface get wait false and delay 500 by default, because C# binds
        /// optional defaults from the declared type.
        /// </summary>
        void ScrollToCellIfNeeded(IndexPair indexPair, bool wait = false, int delay = 500);

        IRoundGameManager RoundGameManager { get; }
    }
}
