using System;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags
{
    /// <summary>
    /// Flags: what the current user can do with a competition.
    /// </summary>
    [Flags]
    public enum CompetitionAction
    {
        None = 0,
        ViewCompetition = 1,
        JoinCompetition = 2,
        ResumeRound = 4,
        Review = 8,
        Leaderboard = 16,
    }
}
