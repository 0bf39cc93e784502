/*
 * Scoring map callbacks for viewport changes and map item changes, plus emitting haptic feedback.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScoringMapViewManager : IBaseViewManager
    {
        void OnMapViewPortUpdated();

        void OnMapItemsUpdated();

        void EmitHapticFeedback();
    }
}
