/*
 * Create side game challenge view hooks that refresh the whole UI, the primary action or the
 * amount, or close the view.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ICreateSideGameChallengeViewManager : IBaseViewManager
    {
        void UpdateUi();

        void UpdatePrimaryAction();

        void UpdateAmountValue();

        void CloseView();
    }
}
