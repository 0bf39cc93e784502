/*
 * Leaderboard row that carries only a title string for a section heading.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LeaderboardTitleItem : BaseLeaderboardItem
    {
        public string Title
        {
            get;
            set;
        }

        public LeaderboardTitleItem() : base()
        {
            
        }
    }
}
