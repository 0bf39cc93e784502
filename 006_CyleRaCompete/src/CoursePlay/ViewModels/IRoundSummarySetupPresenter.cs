/*
 * Scores and games view that can also present round summary and quick join sheets.
 */
using CyleRa.Compete.CoursePlay.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public interface IRoundSummarySetupPresenter : IScoresGamesViewManager
    {
        void PresentRoundSummarySheet();

        void PresentQuickRoundJoinSheet();
    }
}
