/*
 * Implicit values: NineHoles is 0 and EighteenHoles is 1.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    public enum PlayerRoundStatsCategory
    {
        NineHoles,
        EighteenHoles
    }
}
