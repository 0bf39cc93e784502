/*
 * Groups game leaderboard items in a view group, adding nothing beyond fixing the item type.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GameLeaderBoardsGroup : ViewGroup<GameLeaderBoardItem>
    {
        public GameLeaderBoardsGroup()
        {
        }
    }
}
