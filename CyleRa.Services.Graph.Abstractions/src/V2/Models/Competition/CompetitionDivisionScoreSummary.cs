using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// How many entries of a division are at each scorecard status.
    /// </summary>
    public class CompetitionDivisionScoreSummary
    {
        public int DivisionId { get; set; }
        public Dictionary<CompetitionDivisionEntryPlayerRoundStatus, int> StatusCounts { get; set; }
    }
}
