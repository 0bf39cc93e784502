/*
 * Side game kinds 0 and 1; Compete and Competition compare equal.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    public enum SideGameCategory
    {
        Traditional = 0,
        Compete = 1,
        /// <summary>Same value as Compete.</summary>
        Competition = Compete
    }
}
