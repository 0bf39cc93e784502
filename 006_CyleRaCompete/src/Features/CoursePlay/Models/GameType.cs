/*
 * Kinds of game, with fixed values: group play, competition, solo or wager.
 */
namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public enum GameType
    {
        GroupPlay = 0,
        Competition = 1,
        Solo = 2,
        Wager = 3
    }
}
