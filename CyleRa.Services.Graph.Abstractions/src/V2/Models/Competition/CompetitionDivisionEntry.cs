/*
 * Ties a customer profile to one division of a competition, along with the course played, playing
 * handicap, withdrawal and disqualification flags, and its player rounds.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// A golfer's entry in a division.
    /// </summary>
    public class CompetitionDivisionEntry
    {
        public int CompetitionId { get; set; }
        public int DivisionId { get; set; }
        public CustomerProfileSummary CustomerProfile { get; set; }
        public GolfCourseSummary GolfCourse { get; set; }
        /// <summary>
        /// Nullable, so an entry may have no playing handicap set.
        /// </summary>
        public float? PlayingHandicap { get; set; }
        public bool IsWithdrawn { get; set; }
        public bool IsDisqualified { get; set; }
        public List<CompetitionDivisionEntryPlayerRound> PlayerRounds { get; set; }
    }
}
