/*
 * Extends LeaderBoardEntryBase with one golfer's names, profile, course, course handicap, net and
 * gross stroke totals, withdrawal and disqualification flags, and per-hole scores.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard
{
    /// <summary>
    /// A leaderboard row for one golfer.
    /// </summary>
    public class IndividualLeaderBoardEntryBase : LeaderBoardEntryBase
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public CustomerProfileSummary PlayerProfile { get; set; }
        public GolfCourseSummary GolfCourse { get; set; }
        public float? PlayerCourseHandicap { get; set; }
        /// <summary>
        /// NetToPar is nullable while both stroke totals are plain ints, so a row can have totals
        /// but no to-par figure.
        /// </summary>
        public int? NetToPar { get; set; }
        public int NetTotalStrokes { get; set; }
        public int GrossTotalStrokes { get; set; }
        public bool Withdrawn { get; set; }
        public bool Disqualified { get; set; }
        public List<PlayerRoundHole> Holes { get; set; }
    }
}
