using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// A side game of the round with its stages, as the scores and games screens show it.
    /// </summary>
    public class GameChallenge
    {
        public string Name { get; set; }

        public GameFormat GameFormat { get; set; }

        public string GameIconUrl { get; set; }

        public IList<GameStage> GameStages { get; set; }

        public CasualPlaySideGameDetail SideGameDetails { get; set; }
    }
}
