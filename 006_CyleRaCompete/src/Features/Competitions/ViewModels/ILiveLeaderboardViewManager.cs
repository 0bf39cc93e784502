/*
 * View manager for a competition's live leaderboard, keyed by id and search code. It receives the
 * competition with its first rows, and later pages separately. It shows an empty-state message, a
 * player's scorecard, format info and join sheets, and can dismiss the bottom sheet.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ILiveLeaderboardViewManager : IBaseViewManager, IProgressViewManager
    {
        long CompetitionId { get; set; }
        string CompetitionSearchCode { get; set; }
        /// <summary>
        /// The label and the button are shown or hidden independently.
        /// </summary>
        void ShowEmptyLeaderboardMessage(bool ShowLabel, bool ShowButton);
        void LeaderboardResponse(CompetitionDetail competition, List<BaseLeaderboardItem> items);
        void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo);
        void ShowCompetitionFormatInfo(string title, string message);
        void LeaderboardLoadMoreResponse(List<BaseLeaderboardItem> items);
        void ShowJoinCompetition(List<BaseJoinCompItem> joinCompItems);
        void ShowEditProfile();
        void UpdateJoinCompetitionModel(List<BaseJoinCompItem> joinCompItems);
        void DismissBottomSheet();
    }
}
