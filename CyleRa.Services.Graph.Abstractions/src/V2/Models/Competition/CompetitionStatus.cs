/*
 * Competition lifecycle states, which search requests filter on.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum CompetitionStatus
    {
        Open = 0,
        Completed = 1,
        Cancelled = 2,
    }
}
