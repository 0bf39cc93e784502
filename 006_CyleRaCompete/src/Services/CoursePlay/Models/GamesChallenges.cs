using System.Collections.Generic;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// The side games of a round.
    /// </summary>
    public class GamesChallenges
    {
        public IList<GameChallenge> SideGames { get; set; }
    }
}
