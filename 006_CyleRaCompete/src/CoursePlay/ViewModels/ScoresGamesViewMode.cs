/*
 * Which content the scores and games view shows; Scorecard is zero and the default.
 */
namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public enum ScoresGamesViewMode
    {
        Scorecard = 0,
        GamesAndChallenges = 1
    }
}
