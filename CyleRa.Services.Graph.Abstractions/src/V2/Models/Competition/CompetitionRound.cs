using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// One round of a competition.
    /// </summary>
    public class CompetitionRound
    {
        public int CompetitionRoundId { get; set; }
    }
}
