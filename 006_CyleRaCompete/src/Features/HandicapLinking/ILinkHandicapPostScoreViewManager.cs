using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.HandicapLinking
{
    /// <summary>
    /// The bottom sheet that posts a round's score to the linked handicap provider
    /// (<see cref="LinkHandicapPostScoreViewModel"/>).
    /// </summary>
    public interface ILinkHandicapPostScoreViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateUI(PlayerRoundSubmissionInfo info);

        /// <summary>
        /// Lets the player post (again).
        /// </summary>
        void EnablePostButton();

        void DismissBottomSheet();

        /// <summary>
        /// Runs the action the sheet was opened with, once the score is posted.
        /// </summary>
        void InvokeAction();
    }
}
