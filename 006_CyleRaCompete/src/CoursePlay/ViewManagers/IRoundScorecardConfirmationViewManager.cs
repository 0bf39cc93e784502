/*
 * Scorecard confirmation view holding a settable GolfOutingRoundDetail. It refreshes its UI, sets
 * the scorecard button, and enables or disables the linked handicap post score button.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScorecardConfirmationViewManager : IBaseViewManager
    {
        GolfOutingRoundDetail OutingRoundDetail { get; set; }

        void UpdateUi();
        void EnableLinkedHandicapPostScoreBtn();
        void SetScorecardBtn();
        void DisableLinkedHandicapPostScoreBtn();
    }
}
