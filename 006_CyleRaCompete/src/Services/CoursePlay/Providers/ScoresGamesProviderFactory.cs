using System;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    /// <summary>
    /// Builds the combined scorecard and side games provider, for the active round or for an
    /// outing round.
    /// </summary>
    public static class ScoresGamesProviderFactory
    {
        public static IScoresGamesProvider Create(IRoundScoringService roundScoringService)
        {
            return new RoundScoringScoresGamesProvider(roundScoringService);
        }

        public static IScoresGamesProvider Create(GolfOutingRoundDetail outingRound, Guid playerCustomerId)
        {
            return new CompositeScoresGamesProvider(
                RoundScorecardProviderFactory.Create(outingRound, playerCustomerId),
                GamesChallengesProviderFactory.Create(outingRound));
        }
    }
}
