/*
 * Share round view with busy state and UI refresh, but without IBaseViewManager.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public interface IShareRoundViewManager : IProgressViewManager
    {
        void UpdateUI();
    }
}
