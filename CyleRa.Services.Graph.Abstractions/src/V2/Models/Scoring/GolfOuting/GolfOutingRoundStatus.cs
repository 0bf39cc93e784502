/*
 * Implicit values: InProgress is 0, Completed is 1 and CompletedLate is 2.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    public enum GolfOutingRoundStatus
    {
        InProgress,
        Completed,
        CompletedLate
    }
}
