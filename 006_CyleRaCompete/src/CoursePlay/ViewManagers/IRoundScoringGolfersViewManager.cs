/*
 * Golfers tab during scoring: refresh player scores, open score update for a hole change, and show
 * or hide the modify round button.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScoringGolfersViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnPlayerScoresUpdated();

        void ShowScoreUpdateView(HoleScoreChange scoreChangeContext);

        void ShowModifyRoundBtn(bool shouldShow);
    }
}
