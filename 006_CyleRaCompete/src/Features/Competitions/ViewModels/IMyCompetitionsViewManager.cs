/*
 * View manager for the user's competitions. It receives the home list, then separate load-more
 * pages for past competitions and for the user's own, each with its own load-more row to remove.
 * It opens the detail, close or leaderboard view.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Competitions.ViewModels;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface IMyCompetitionsViewManager : IBaseViewManager, IProgressViewManager
    {
        void CompetitionsResponse(List<BaseCompetitionHomeItem> result);
        void ShowCompetitionDetail(long id);
        void ShowCloseCompetition(long id);
        void LoadMorePastCompetitionResponse(List<BaseCompetitionHomeItem> result);
        void RemoveLoadMorePastCompetition();
        void ShowLeaderboard(long id);
        void LoadMoreMyCompetitionResponse(List<BaseCompetitionItem> result);
        void RemoveLoadMoreMyCompetition();
    }
}
