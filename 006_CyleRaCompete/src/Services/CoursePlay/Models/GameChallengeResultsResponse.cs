namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// Answer of the shared scorecard's challenge results call (sent unwrapped, without a
    /// ResponseWrapper); no caller reads its content yet.
    /// </summary>
    public class GameChallengeResultsResponse
    {
    }
}
