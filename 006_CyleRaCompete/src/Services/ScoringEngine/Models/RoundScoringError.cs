/*
 * Byte-backed round scoring error codes numbered 1 to 6; zero matches no named value.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum RoundScoringError : byte
    {
        NoPlayerRound = 1,
        ExistingPlayerRound = 2,
        StartPlayerRound = 3,
        EndPlayerRound = 4,
        UpdatePlayerRound = 5,
        FailedToGetRoundData = 6
    }
}
