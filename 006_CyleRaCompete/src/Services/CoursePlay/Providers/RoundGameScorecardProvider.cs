/*
 * Builds a scorecard from one RoundGame holding the player round, the outing round and an optional
 * competition, and hands these to the base scorecard provider through its overrides.
 * UpdateRoundDataAsync swaps in the scoring service's current round game as a whole, so every
 * later override reads the refreshed data.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class RoundGameScorecardProvider : BasePlayerRoundScorecardProvider
    {
        protected RoundGame RoundGame { get; set; }

        public RoundGameScorecardProvider(RoundGame roundGame)
        {
            RoundGame = roundGame ?? throw new ArgumentNullException(nameof(roundGame));
        }

        public override async Task UpdateRoundDataAsync() => RoundGame = await Locator.Get<IRoundScoringService>().GetRoundGame(forceFetch: false);

        protected override Task<PlayerRoundDetail> GetMainPlayerRound() => Task.FromResult(RoundGame.PlayerRound);
        protected override GolfOutingRoundDetail GetOutingRoundDetail() => RoundGame.GolfOutingRound;
        protected override Task<IList<PlayerRoundDetail>> GetAllPlayerRounds() => Task.FromResult<IList<PlayerRoundDetail>>(RoundGame.GolfOutingRound.PlayerRounds);

        public override async Task<RoundScorecard> GetRoundScorecard(bool forceFetch = false)
        {
            // forceFetch is not passed on, and the base always gets false. When there is a
            // competition, the result takes its title as the competition name and its scoring
            // format from the game format.
            var result = await base.GetRoundScorecard(fetchFromCache: false);
            var competition = RoundGame.Competition;
            if (result != null && competition != null)
            {
                result.CompetitionName = competition.Title;
                result.ScoringFormat = competition.GameFormat.GetScoringFormat();
            }

            return result;
        }

        /// <summary>
        /// Null customer IDs never match, and a missing RoundGame or player round gives a null ID,
        /// so no group counts as the main one.
        /// </summary>
        protected override bool IsMainScorecardGroup(IList<PlayerRoundDetail> group) => group.Any(x => x.PlayerCustomerId == RoundGame?.PlayerRound?.PlayerCustomerId && x.PlayerCustomerId != null);
    }
}
