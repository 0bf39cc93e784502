/*
 * View manager for the first step of creating a competition. It receives the list of competition
 * types, then moves on to location selection, goes back, opens login or a landing page, or closes.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Features.Competitions.Models;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICreateCompetitionViewManager : IBaseViewManager, IProgressViewManager
    {
        void CompetitionTypeListResponse(List<CompetitionItemBase> itemList);
        void ShowCompetitionSelectLocationView();
        void BackAction();
        void ShowLanreDorLandingPage(string v);
        void ShowLogin();
        void CloseView();
    }
}
