/*
 * Games leaderboard view that holds settable outing and outing round ids and a pending side games
 * task, which callers hand in. It exposes the games provider, refreshes its UI, and opens one
 * player's scorecard with a title and subtitle.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IGamesLeaderboardViewManager : IBaseViewManager, IProgressViewManager
    {
        int OutingID { get; set; }

        int OutingRoundID { get; set; }

        Task<GamesChallenges> SideGamesTask { get; set; }

        IGamesChallengesProvider GamesChallengesProvider { get; }

        void UpdateUi();

        void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo, string title, string subtitle);
    }
}
