/*
 * Builds the side-game view for an outing round by fetching side-game details from a subclass,
 * then loading a leaderboard for each stage and pairing it with the stake bought in for that
 * stage. GetRoundSideGames starts one GetGameChallenge per side game, and each of those starts one
 * GetGameLeaderBoard per stage, with all of them running concurrently through Task.WhenAll. For
 * competition side games, the per-stage leaderboard tasks are kept in static properties shared by
 * every instance, keyed by outing, round and side game, and reused for four seconds. Leaderboard
 * fetch failures turn into null entries instead of failing the whole load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using ChallengeStatus = CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeStatus;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    /// <summary>
    /// Subclasses supply the side games and decide UsesHandicapScoring; everything else is shared
    /// here.
    /// </summary>
    public abstract class BaseRoundSideGamesProvider : IGamesChallengesProvider
    {
        protected ISideGamesService SideGamesService { get; }
        public bool UsesHandicapScoring { get; set; }

        /// <summary>
        /// Shared by all instances, so one recent competition load is reused across providers for
        /// the same outing round and side game.
        /// </summary>
        public static List<Task<GameStage>> CompeteGameStageTasks { get; set; } 
        public static DateTime CompeteGameStageTimeStamp { get; set; }
        /// <summary>
        /// Holds the "outingID-outingRoundID-sideGameId" key that the stored tasks belong to; a
        /// different key forces a reload.
        /// </summary>
        private static string CompeteGameStageKey;
        
        public BaseRoundSideGamesProvider(ISideGamesService sideGamesService)
        {
            SideGamesService = sideGamesService ?? throw new ArgumentNullException(nameof(sideGamesService));
            // InitializeUsesHandicapScoring runs before the derived constructor body, so an
            // override can only rely on state that already exists at that point; if it throws,
            // UsesHandicapScoring stays false.
            try
            {
                InitializeUsesHandicapScoring();
            }
            catch (Exception)
            {
                //ignore
            }
        }
        
        public virtual async Task<GamesChallenges> GetRoundSideGames(int outingID, int outingRoundID)
        {
            var sideGames = await GetSideGames();
            // A null list from GetSideGames yields a null result rather than an empty
            // GamesChallenges.
            if(sideGames == null) return null;
                
            var totalTasks = new List<Task<GameChallenge>>();
            foreach (var sg in sideGames)
            {
                totalTasks.Add(GetGameChallenge(outingID, outingRoundID, sg));
            }
            // WhenAll keeps the challenges in the same order as the side games returned by
            // GetSideGames.
            var challenges = await Task.WhenAll(totalTasks);
            return new GamesChallenges()
            {
                SideGames = challenges != null ? challenges.ToList() : null
            };
        }
        
        protected async Task<GameChallenge> GetGameChallenge(int outingID, int outingRoundID, CasualPlaySideGameDetail sideGame)
        {
            var imageUrl = sideGame?.GetIconUrl();
            // Missing stages become an empty ordered sequence, so no leaderboard tasks start and
            // GameStages ends up empty.
            IOrderedEnumerable<CasualPlaySideGameStage> orderedStages = sideGame?.Stages?.OrderBy(x => x.StageOrder) ?? Enumerable.Empty<CasualPlaySideGameStage>().OrderBy(x => x.StageOrder);
            IList<GameStage> gameStages = null;
            if (sideGame.SideGameCategory == SideGameCategory.Competition)
            {
                //This is a huge fix for when you are switching back to a round
                // We want to try to not reload the leaderboards unless they are over 4 seconds old.
                var competeKey = $"{outingID}-{outingRoundID}-{sideGame.CasualPlaySideGameId}";
                // Reuse needs the same key and a stamp at most four seconds old; e.g. key
                // "12-3-45" stamped at second 10 is reused by a call at second 13 but rebuilt at
                // second 15.
                if (CompeteGameStageTasks == null || CompeteGameStageKey != competeKey || CompeteGameStageTimeStamp.AddSeconds(4) < DateTime.Now)
                {
                    CompeteGameStageKey = competeKey;
                    CompeteGameStageTasks = new List<Task<GameStage>>();
                    foreach (var stage in orderedStages)
                    {
                        CompeteGameStageTasks.Add(GetGameLeaderBoard(outingID, outingRoundID, sideGame, stage));
                    }

                    // The stamp is taken when the loads start, not when they finish, so slow loads
                    // shorten the reuse window.
                    CompeteGameStageTimeStamp = DateTime.Now;
                }else{Console.WriteLine("Reused CompeteGameStageTasks");}


                // Awaiting already finished stored tasks returns the same GameStage objects, so
                // callers inside the window share those instances.
                gameStages = await Task.WhenAll(CompeteGameStageTasks);
            }else{
                // Non-competition side games are never cached and reload every stage on each call.
                List<Task<GameStage>> gameTasks = new List<Task<GameStage>>();
                foreach (var stage in orderedStages)
                {
                    gameTasks.Add(GetGameLeaderBoard(outingID, outingRoundID, sideGame, stage));
                }

                gameStages = await Task.WhenAll(gameTasks);
            }

            var gameFormat = sideGame?.GameFormat ?? GameFormat.Individual;
            var gameName = sideGame?.SideGameTemplateName;
            var game = new GameChallenge()
            {
                Name = gameName,
                GameFormat = gameFormat,
                GameIconUrl = imageUrl,
                GameStages = gameStages != null ? gameStages.ToList() : null,
                SideGameDetails = sideGame
            };
            
            return game;
        }
        
        protected virtual async Task<GameStage> GetGameLeaderBoard(int outingID, int outingRoundID, CasualPlaySideGameDetail sideGame, CasualPlaySideGameStage gameStage)
        {
            var leaderBoardEntries = await GetLeaderBoardEntries(outingID, outingRoundID, sideGame, gameStage);
            leaderBoardEntries = leaderBoardEntries?.OrderBy(x => x.DisplayOrder).ToList();

            var challenge = sideGame?.ChallengeResults?.FirstOrDefault()?.Challenge;
            // Only the first challenge result is used, and its stake is matched on ReferenceId
            // equal to the stage order; e.g. stage order 2 takes the stake with ReferenceId 2.
            var foursomeStake = challenge?.Stakes?.FirstOrDefault(x => x.ReferenceId == gameStage.StageOrder);
            var game = new GameStage()
            {
                Name = sideGame?.SideGameTemplateName,
                Description = gameStage?.Name,
                ChallengeAmount = new Golf.Abstractions.Models.Money.Money(challenge?.Currency ?? Golf.Abstractions.Models.Money.Currency.USD, foursomeStake?.TotalBoughtInAmount ?? 0.0M),
                ChallengeStatus = challenge?.Status,
                LeaderBoardEntries = leaderBoardEntries
            };

           
            return game;
        }

        protected abstract Task<IList<CasualPlaySideGameDetail>> GetSideGames();

        protected async Task<IList<IndividualLeaderBoardEntryBase>> GetLeaderBoardEntries(int outingID, int outingRoundID, CasualPlaySideGameBase sideGame, CasualPlaySideGameStage gameStage)
        {
            try
            {
                // A null side game or stage sends id 0 or stage order 0 to the service.
                long completionID = sideGame?.CasualPlaySideGameId ?? 0;
                int stageOrder = gameStage?.StageOrder ?? 0;
                return await SideGamesService.GetSideGameLeaderboardsAsync(outingID, outingRoundID, completionID, stageOrder);
            }
            catch (Exception)
            {
                // Swallowing the error lets the other stages and side games in the surrounding
                // WhenAll still complete.
                return null;
            }
        }

        protected abstract void InitializeUsesHandicapScoring();
    }
}
