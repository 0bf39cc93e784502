/*
 * Supplies side games for a round game that is already loaded by fetching each listed side game's
 * detail through the side games service. The requests run together through Task.WhenAll, and the
 * results keep the order of RoundGame.SideGames. Handicap scoring follows the outing round's
 * handicap percentage.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class RoundGameSideGamesProvider : BaseRoundSideGamesProvider
    {
        protected RoundGame RoundGame { get; }

        public RoundGameSideGamesProvider(ISideGamesService sideGamesService, RoundGame roundGame) : base(sideGamesService)
        {
            RoundGame = roundGame ?? throw new ArgumentNullException(nameof(roundGame));
        }

        protected override async Task<IList<CasualPlaySideGameDetail>> GetSideGames()
        {
            // A null list yields null and an empty list yields an empty list.
            if (RoundGame.SideGames != null)
            {
                // Every request uses the same outing and outing round ids, and each id falls back
                // to 0 when its part of the round game is missing.
                return (await Task.WhenAll(RoundGame.SideGames?.Select(x => SideGamesService.GetSideGameAsync(RoundGame?.GolfOuting?.GolfOutingId ?? 0, RoundGame?.GolfOutingRound?.GolfOutingRoundId ?? 0, x.CasualPlaySideGameId))))?.ToList();
            }

            return null;
        }

        protected override void InitializeUsesHandicapScoring()
        {
            if (RoundGame == null)
                ReportingUtil.ReportException(new Exception("RoundGame is null"), new System.Diagnostics.StackTrace().ToString());

            // A missing outing round counts as a percentage of 0, so handicap scoring is off.
            UsesHandicapScoring = (RoundGame?.GolfOutingRound?.HandicapPercentage ?? 0) > 0;

        }

    }
}
