/*
 * Possible outcomes of checking the player's current round before ending it.
 */
namespace CyleRa.Compete.CoursePlay.Util;

public enum EndRoundState
{
    NoActiveRound,
    ScoringComplete,
    ScoringIncomplete,
    Scored9Holes,
    RoundFinished,
    CompetitionConcluded
}
