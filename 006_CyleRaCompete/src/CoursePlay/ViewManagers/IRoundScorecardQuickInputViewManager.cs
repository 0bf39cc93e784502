/*
 * Quick score entry on top of scorecard score input. It shows the quick input for a hole's
 * HoleScoreChange along with a callback for the chosen score, and closes it. It also updates the
 * toggle and the previous and next hole buttons.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    /// <summary>
    /// The callback receives the entered gross score and whether the next hole should be selected
    /// after it.
    /// </summary>
    public delegate void HoleScoreChangedHandler(int grossScore, bool selectNextHole);

    public interface IRoundScorecardQuickInputViewManager : IRoundScorecardScoreInputViewManager
    {
        void ShowQuickScoreInputView(HoleScoreChange scoreChangeContext, HoleScoreChangedHandler scoreChangedCallback);

        void CloseQuickScoreInputView();

        void UpdateQuickScoreToggle();

        void UpdateNextHoleButton(bool showOrHide);

        void UpdatePreviousHoleButton(bool showOrHide);

        void ResetTwoDigitsActive();
    }
}
