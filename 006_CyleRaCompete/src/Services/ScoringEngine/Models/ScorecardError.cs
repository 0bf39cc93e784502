/*
 * Byte-backed scorecard error codes numbered 1 to 4.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum ScorecardError : byte
    {
        ViewFailed = 1,
        ScoreUpdateFailed = 2,
        ScoringNotPermitted = 3,
        FinalizeFailed = 4,
    }
}
