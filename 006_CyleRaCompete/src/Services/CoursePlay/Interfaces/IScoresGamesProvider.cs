namespace CyleRa.Compete.Services.CoursePlay.Interfaces
{
    /// <summary>
    /// Gives both the scorecard and the side games of one round, for the scores and games screens.
    /// </summary>
    public interface IScoresGamesProvider : IRoundScorecardProvider, IGamesChallengesProvider
    {
    }
}
