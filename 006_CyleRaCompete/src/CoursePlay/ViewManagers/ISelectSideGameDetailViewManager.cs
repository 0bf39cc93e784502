/*
 * Side game detail selection view that refreshes its UI or closes.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ISelectSideGameDetailViewManager : IBaseViewManager
    {
        void UpdateUi();

        void CloseView();
    }
}
