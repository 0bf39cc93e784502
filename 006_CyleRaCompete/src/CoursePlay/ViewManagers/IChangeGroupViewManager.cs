/*
 * Change group view callbacks: refresh the UI, close the view, and show busy state.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IChangeGroupViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateUi();

        void CloseView();
    }
}
