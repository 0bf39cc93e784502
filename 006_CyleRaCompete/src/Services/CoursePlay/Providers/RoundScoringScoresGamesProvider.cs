/*
 * Loads the current round game through the round scoring service, then passes scorecard and side
 * game requests to providers that factories build for that game, and sends player round edits back
 * to the service. The scorecard task is kept in static state, so every instance can reuse one
 * request. A task is reused only for the same game object within four seconds of its start. Each
 * scorecard read sets UsesHandicapScoring on the instance that read it.
 */
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class RoundScoringScoresGamesProvider : IScoresGamesProvider, IRoundScorecardProvider, IGamesChallengesProvider
    {
        protected IRoundScoringService RoundScoringService { get; }
        protected SingleTask<RoundGame> RoundGameTask { get; }

        /// <summary>
        /// Static, so the cached scorecard task is shared by every instance; it is only reused for
        /// the round game it was started for.
        /// </summary>
        public static Task<RoundScorecard> RoundScorecardTask { get; set; }
        /// <summary>
        /// Records when the cached scorecard task was started, for the four-second reuse window.
        /// </summary>
        public static DateTime RoundScorecardTaskTimeStamp { get; set; }
        /// <summary>
        /// Holds the game object the cached task belongs to. The check is by reference, so an equal
        /// but separate RoundGame object starts a new task.
        /// </summary>
        private static RoundGame RoundScorecardTaskGame;

        public bool UsesHandicapScoring { get; set; }

        public RoundScoringScoresGamesProvider(IRoundScoringService roundScoringService)
        {
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));

            RoundGameTask = new SingleTask<RoundGame>();
        }

        public async Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false)
        {
            var game = await GetRoundGame();

            if (game == null)
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);

            var scorecardProvider = RoundScorecardProviderFactory.Create(game);
            
            // A new task starts when the caller asks for the cache, nothing is cached yet, the
            // game object differs, or the cached task is older than four seconds. For example, a
            // task started at 0s is reused by a call at 3s, but a call at 5s starts a new one.
            if (fetchFromCache || RoundScorecardTask == null || !ReferenceEquals(RoundScorecardTaskGame, game) || RoundScorecardTaskTimeStamp.AddSeconds(4) < DateTime.Now)
            {
                RoundScorecardTask = scorecardProvider.GetRoundScorecard(fetchFromCache);
                RoundScorecardTaskGame = game;
                RoundScorecardTaskTimeStamp = DateTime.Now;
            }
            else
            {
                Console.WriteLine("Reused RoundScorecardTask");
            }


            // Every caller that reuses a cached task awaits the same result, so a faulted task
            // throws the same exception to each of them.
            var scorecard = await RoundScorecardTask;

            // The flag takes the value of the latest scorecard this instance awaited.
            UsesHandicapScoring = scorecard.UseHandicapScoring;

            return scorecard;
        }

        public async Task<GamesChallenges> GetRoundSideGames(int outingID, int outingRoundID)
        {
            var game = await GetRoundGame();

            if(game == null)
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);

            var gamesChallengesProvider = GamesChallengesProviderFactory.Create(game);
            // The outing ids reach the built provider unchanged.
            return await gamesChallengesProvider.GetRoundSideGames(outingID, outingRoundID);
        }

        public async Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request)
        {
            // Unlike the other methods, a null game is not rejected here, and CompetitionId is
            // then sent as null.
            var roundGame = await GetRoundGame();

            var cmd = new UpdatePlayerRound()
            {
                CompetitionId = roundGame?.Competition?.CompetitionId,
                PlayerRoundId = playerRoundId,
                Request = request
            };

            await RoundScoringService.UpdatePlayerRound(cmd);
        }

        protected Task<RoundGame> GetRoundGame()
        {
            // Both scorecard and side game lookups get their game through RoundGameTask.
            return RoundGameTask.RunOrWaitAsync(() => RoundScoringService.GetRoundGame());
        }
    }
}
