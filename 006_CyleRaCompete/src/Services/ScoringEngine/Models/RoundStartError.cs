/*
 * Byte-backed codes for what failed while starting a round, numbered 0 to 4.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum RoundStartError : byte
    {
        GolfCourseData,
        PlayerRound,
        SideGames,
        Challenges,
        LinkCompetition
    }
}
