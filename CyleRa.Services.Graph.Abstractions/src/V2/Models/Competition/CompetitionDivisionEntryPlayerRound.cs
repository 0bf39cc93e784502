using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// The round a golfer plays for a division entry.
    /// </summary>
    public class CompetitionDivisionEntryPlayerRound
    {
        public int? PlayerRoundId { get; set; }
        public bool PlayerRoundFinalized { get; set; }
        public CompetitionDivisionEntryPlayerRoundStatus ScorecardStatus { get; set; }
    }
}
