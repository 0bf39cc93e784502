/*
 * Round scoring settings view that refreshes its UI and shows busy state.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public interface IRoundScoringSettingsViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateUi();
    }
}
