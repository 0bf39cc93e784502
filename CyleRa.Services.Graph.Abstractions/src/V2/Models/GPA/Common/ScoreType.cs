/*
 * Marks a score as counting for handicap (0) or for competition (1).
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common
{
    public enum ScoreType
    {
        Handicap = 0,
        Competition = 1,
    }
}
