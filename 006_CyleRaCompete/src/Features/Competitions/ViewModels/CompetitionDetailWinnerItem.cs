namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Winner card shown when a competition is closed.
    /// </summary>
    public class CompetitionDetailWinnerItem : BaseCompDetailItem
    {
        public string PlayerFullName { get; set; }

        public string PlayerImageUrl { get; set; }

        public string PlayerInitials { get; set; }

        public string CompetitionName { get; set; }

        public string CourseName { get; set; }

        public string PlayerScore { get; set; }

        /// <summary>Course handicap text; null when the competition plays without handicap.</summary>
        public string PlayerHCP { get; set; }

        public string ScoreLabel { get; set; }
    }
}
