/*
 * Implicit values: Player is 0, Golfer is 1 and Guest is 2.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    public enum GolfOutingPlayerRole
    {
        Player,
        Golfer,
        Guest
    }
}
