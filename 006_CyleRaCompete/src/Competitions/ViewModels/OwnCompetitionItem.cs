using System;

namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Card of a current or upcoming competition the user hosts or joined.
    /// </summary>
    public class OwnCompetitionItem : BaseCompetitionItem
    {
        public string CourseImageUrl { get; set; }

        public string CompetitionName { get; set; }

        /// <summary>True when the user created the competition.</summary>
        public bool Hosting { get; set; }

        public string CourseName { get; set; }

        public string CompetitionLogoUrl { get; set; }

        public string Dates { get; set; }

        public int ActiveEntries { get; set; }

        /// <summary>Opens the competition.</summary>
        public Action Action { get; set; }

        public string ButtonActionText { get; set; }

        public Action ButtonAction { get; set; }

        public bool PrimaryButtonAction { get; set; }
    }
}
