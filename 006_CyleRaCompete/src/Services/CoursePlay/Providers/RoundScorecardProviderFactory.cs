/*
 * Static factory methods that each wrap one scorecard source in its matching provider, resolving
 * any needed service from the locator.
 */
using System;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    /// <summary>
    /// Chooses the scorecard provider by what the scorecard is built from: the active round game,
    /// an outing round, or a single leaderboard entry.
    /// </summary>
    public static class RoundScorecardProviderFactory
    {
        public static IRoundScorecardProvider Create(RoundGame roundGame)
        {
            // Needs no service; the round game is handed over as given.
            return new RoundGameScorecardProvider(roundGame);
        }

        public static IRoundScorecardProvider Create(GolfOutingRoundDetail outingRound, Guid playerCustomerId, CompetitionSummary competition = null)
        {
            // The player rounds service is looked up on each call, so it must be registered before
            // this runs; competition stays null when not given.
            return new PlayerRoundScorecardProvider(Locator.Get<IPlayerRoundsService>(), outingRound, playerCustomerId, competition);
        }

        public static IRoundScorecardProvider Create(IndividualLeaderBoardEntryBase leaderboardEntry, bool usesHandicapScoring)
        {
            // Resolves the golf courses service the same way and passes the handicap choice
            // through unchanged.
            return new LeaderboardEntryScorecardProvider(leaderboardEntry, Locator.Get<IGolfCoursesService>(), usesHandicapScoring);
        }
    }
}
