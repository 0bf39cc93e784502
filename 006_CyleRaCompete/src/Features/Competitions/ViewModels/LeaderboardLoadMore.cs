/*
 * Marker row for the leaderboard list, with no data of its own.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LeaderboardLoadMore : BaseLeaderboardItem
    {
        public LeaderboardLoadMore() : base()
        {
            
        }
    }
}
