/*
 * View manager for the screen of a closed competition, identified by CompetitionId. It receives
 * detail rows, shows a summary, opens a player's scorecard through a scorecard provider, and
 * navigates to the leaderboard or the competition detail.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICloseCompetitionViewManager : IProgressViewManager, IBaseViewManager
    {
        long CompetitionId { get; }
        void CompetitionDetailsResponse(List<BaseCompDetailItem> itemsList);
        void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo);
        void ShowCloseCompetitionSummary(List<BaseCompDetailItem> items);
        void ShowLeaderboard(long id);
        void ShowCompetitionDetail();
    }
}
