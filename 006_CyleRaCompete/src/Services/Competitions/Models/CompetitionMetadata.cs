/*
 * Bundles the data for one competition as seen by the current user: the competition, course,
 * round, division and its scores, the user's own entry and round, and the other entries.
 */
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System.Collections.Generic;

namespace CyleRa.Compete.Services.Competitions.Models
{
    public class CompetitionMetadata
    {
        public CompetitionDetail Competition { get; set; }
        
        public GolfCourseDetail GolfCourse { get; set; }

        public CompetitionRound Round { get; set; }

        public CompetitionDivisionSummary Division { get; set; }

        public CompetitionDivisionScoreSummary DivisionSummary { get; set; }

        public CompetitionDivisionEntry CurrentUserEntry { get; set; }
        
        public CompetitionDivisionEntryPlayerRound CurrentUserPlayerRound { get; set; }

        public IList<CompetitionDivisionEntry> OtherEntries { get; set; }

        /// <summary>
        /// Reads Competition, so that must be set first. Only the Test competition type counts as
        /// virtual.
        /// </summary>
        public bool IsVirtual { get { return Competition.CompetitionType == CompetitionType.Test; } }
    }
}
