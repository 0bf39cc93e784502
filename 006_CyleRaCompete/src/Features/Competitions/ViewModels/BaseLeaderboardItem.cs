/*
 * Common base type for the leaderboard list rows, so that header, player, title and load-more rows
 * can sit in one list; it adds nothing to ViewItem.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class BaseLeaderboardItem : ViewItem
    {
        public BaseLeaderboardItem() : base()
        {
            
        }
    }
}
