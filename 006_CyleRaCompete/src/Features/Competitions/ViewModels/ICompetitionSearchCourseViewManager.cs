/*
 * View manager for choosing courses for a new competition. It receives search results together
 * with the courses already selected, refreshes the selection and title, and moves on to the detail
 * step.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICompetitionSearchCourseViewManager : IBaseViewManager, IProgressViewManager
    {
        void LocationResponse(IList<CompetitionLocationItemBase> resultItems, IList<CompetitionLocationItem> selectedItems);
        void UpdateSelectedCourses(IList<CompetitionLocationItem> selectedItems);
        void UpdateScreenTitle(string title);
        void ShowCreateCompetitionDetail();
    }
}
