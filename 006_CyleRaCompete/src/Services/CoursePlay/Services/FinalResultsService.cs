using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using System.Collections.Generic;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    [System.Obsolete("Final Results screen was replaced by new Confirmation screen")]
    /// <summary>
    /// Provides transient storage for values to be passed between models shown during
    /// the final results experience
    /// </summary>
    public class FinalResultsService : IFinalResultsService
    {
        /// <summary>
        /// Gets or sets the collection of games and challenges the player participated in
        /// </summary>
        public GamesChallenges GamesChallenges { get; set; }

        /// <summary>
        /// Gets or sets the collection of challenge results for the round
        /// </summary>
        public IList<ChallengeResult> ChallengeResults { get; set; }
    }
}
