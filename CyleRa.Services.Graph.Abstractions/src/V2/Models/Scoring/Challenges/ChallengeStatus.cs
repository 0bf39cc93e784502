/*
 * Implicit values 0 to 3 in declared order; reordering the members changes their numbers.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    public enum ChallengeStatus
    {
        InProgress,
        PlayCompleted,
        Completed,
        Cancelled
    }
}
