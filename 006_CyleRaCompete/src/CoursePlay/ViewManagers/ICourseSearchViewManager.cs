/*
 * Course search screen callbacks for empty results, updated results and a selected item, plus
 * whether to show the linked handicap key.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ICourseSearchViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnCourseSearchResultsEmpty();

        void OnCourseSearchResultsUpdated();

        void OnCourseSearchItemSelected(CourseItem item);

        void SetupLinkedHandicapKey(bool linkedHandicapEnabled);
    }
}
