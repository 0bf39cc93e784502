/*
 * Presents one scorecard provider and one side-game provider as a single object that serves
 * scores, scorecard updates and side games. Each call is passed straight to the matching inner
 * provider without caching or changing the result. UsesHandicapScoring is read from the side-game
 * provider on every access, so it follows any later change there.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Scoring;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class CompositeScoresGamesProvider : IScoresGamesProvider, IRoundScorecardProvider, IGamesChallengesProvider
    {
        protected IRoundScorecardProvider RoundScorecardProvider { get; }
        protected IGamesChallengesProvider GamesChallengesProvider { get; }

        public bool UsesHandicapScoring => GamesChallengesProvider.UsesHandicapScoring;
        
        public CompositeScoresGamesProvider(
            IRoundScorecardProvider roundScorecardProvider,
            IGamesChallengesProvider gamesChallengesProvider)
        {
            RoundScorecardProvider = roundScorecardProvider ?? throw new ArgumentNullException(nameof(roundScorecardProvider));
            GamesChallengesProvider = gamesChallengesProvider ?? throw new ArgumentNullException(nameof(gamesChallengesProvider));
        }
        
        public Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false)
        {
            return RoundScorecardProvider.GetRoundScorecard(fetchFromCache);
        }

        public Task<GamesChallenges> GetRoundSideGames(int outingID, int outingRoundID)
        {
            return GamesChallengesProvider.GetRoundSideGames(outingID, outingRoundID);
        }

        public async Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request)
        {
            // The awaited task comes from the scorecard provider, so any error it raises reaches
            // the caller.
            await RoundScorecardProvider?.UpdatePlayerRoundAsync(playerRoundId, request);
        }
    }
}
