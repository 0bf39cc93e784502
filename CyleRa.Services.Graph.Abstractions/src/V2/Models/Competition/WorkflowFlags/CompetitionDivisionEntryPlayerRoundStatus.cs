/*
 * Round states with explicit values 0 to 2, so the numbers stay fixed if the members are
 * reordered.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags
{
    public enum CompetitionDivisionEntryPlayerRoundStatus
    {
        Unstarted = 0,
        Open = 1,
        Complete = 2,
    }
}
