/*
 * Score input view for one HoleScoreChange. It refreshes, updates stroke and other score limits,
 * and restores stroke, other and fairway values.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScoringInputViewManager : IBaseViewManager
    {
        HoleScoreChange ScoreChangeContext { get; }

        void UpdateUi();

        void UpdateStrokeScoreLimit();

        void UpdateOtherScoreLimits();

        void RestoreStrokeScoreValue();

        void RestoreOtherScoreValues();

        void RestoreFairwayValue();
    }
}
