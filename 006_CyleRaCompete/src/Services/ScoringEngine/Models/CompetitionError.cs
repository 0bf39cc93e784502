/*
 * Byte-backed competition failure codes numbered 1 to 7, so zero matches no named value.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum CompetitionError : byte
    {
        NotYetStarted = 1,
        AlreadyEnded = 2,
        ScoringNotPermitted = 3,
        WithdrawFailed = 4,
        InvalidDivision = 5,
        InvalidEntry = 6,
        FailedToGetCompetitionRoundStatus = 7,
    }
}
