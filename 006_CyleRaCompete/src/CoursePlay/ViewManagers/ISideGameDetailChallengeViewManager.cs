/*
 * Side game challenge detail view that refreshes the game UI or the total amount, or closes.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ISideGameDetailChallengeViewManager : IBaseViewManager
    {
        void UpdateSideGameUi();

        void CloseView();

        void UpdateTotalAmountView();
    }
}
