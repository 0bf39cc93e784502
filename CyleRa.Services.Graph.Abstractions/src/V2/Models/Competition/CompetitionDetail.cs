using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// A competition with its divisions, rounds and the current user's entries.
    /// </summary>
    public class CompetitionDetail : CompetitionSummary
    {
        public int HandicapSetting { get; set; }
        public List<CompetitionDivisionSummary> Divisions { get; set; }
        public List<CompetitionRound> Rounds { get; set; }
        public List<CompetitionDivisionEntry> UserEntries { get; set; }
    }
}
