using System;

namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Row of a past or completed competition.
    /// </summary>
    public class PastCompetitionItem : BaseCompetitionHomeItem
    {
        public string CompetitionName { get; set; }

        public string CourseName { get; set; }

        /// <summary>Municipality and state of the course.</summary>
        public string Address { get; set; }

        public string ImageUrl { get; set; }

        public string Status { get; set; }

        public string Rank { get; set; }

        public Action ShowCompetitionAction { get; set; }
    }
}
