using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// A golfer's leaderboard row; Participating is false for a disqualified golfer.
    /// </summary>
    public class CompetitionDetailLeaderboardItem : BaseCompDetailItem
    {
        public string FullName { get; set; }

        public string ImageUrl { get; set; }

        public string Initials { get; set; }

        public string Position { get; set; }

        public string Total { get; set; }

        public bool Participating { get; set; }

        public Action MoreAction { get; set; }

        public Action ShowScorecardAction { get; set; }
    }
}
