/*
 * States for ending a round, numbered explicitly 0 to 5, with NoActiveRound as the zero default.
 */
namespace CyleRa.Compete.CoursePlay.Util
{
    public enum EndRoundState
    {
        NoActiveRound = 0,
        RoundFinished = 1,
        CompetitionConcluded = 2,
        ScoringComplete = 3,
        ScoringIncomplete = 4,
        Scored9Holes = 5,
    }
}
