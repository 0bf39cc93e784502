/*
 * View manager for the final confirmation step of creating a competition. It shows the detail
 * rows, an error message, or the created competition's details by id.
 */
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICreateCompetitionConfirmDetailViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateCompetitionDetail(List<BaseCompConfirmDetailItem> competitionItems);
        void ShowErrorMessage(string message);
        void ShowCompetitionsDetails(long competitionId);
    }
}
