/*
 * Hole layouts of a round with fixed values 0 to 2; a comparison cannot tell Eighteen from
 * Standard_18_Holes.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    public enum RoundType
    {
        Standard_18_Holes = 0,
        Front_9 = 1,
        Back_9 = 2,
        /// <summary>Same value as Standard_18_Holes.</summary>
        Eighteen = Standard_18_Holes
    }
}
