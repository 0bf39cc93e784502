/*
 * Builds one result card per player for the end of a round of side games, and shows an error alert
 * when no cards can be built. Initialize drives the work: CreatePlayerCards makes the cards from
 * the first side game's first stage leaderboard, then attaches won stages, adds up earnings, gives
 * empty cards a filler row and sorts them. The stage and earnings steps find a card by comparing
 * its Name string with CustomerDetails.GetName(). A result whose name differs from the card's name
 * is silently dropped. GamesChallenges and ChallengeResults come from the constructor and must be
 * in place before Initialize runs.
 */
using Golf.Abstractions.Models.Money;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using CyleRa.Social.Media;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class GamesFinalResultsViewModel
    {

        public GamesChallenges GamesChallenges { get; set; }
        public IList<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeResult> ChallengeResults { get; set; }
        public IList<PlayerCard> PlayerCards { get; set; }
        public IGamesFinalResultsViewManager ViewManager { get; set; }
        /// <summary>
        /// Set inside CreatePlayerCards from the first stage's challenge amount, or
        /// Currency.Unknown when any link in that chain is null.
        /// </summary>
        public Currency CurrencyCode { get; set; }

        protected string ErrorMessage => TextResource.GamesFinalResultsErrorMsg;
        public string PageTitle { get => TextResource.GamesFinalResultsTitle; }


        /// <summary>
        /// Only stores its inputs; no cards exist until Initialize is called.
        /// </summary>
        public GamesFinalResultsViewModel(GamesChallenges gamesChallenges, IList<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeResult> challengeResults, IGamesFinalResultsViewManager viewManager)
        {
            this.ChallengeResults = challengeResults;
            this.GamesChallenges = gamesChallenges;
            ViewManager = viewManager;
        }

        /// <summary>
        /// UpdateUi is still called after an empty list has raised the error alert, so the view
        /// refreshes either way.
        /// </summary>
        public virtual void Initialize()
        {
            PlayerCards = CreatePlayerCards();
            if (PlayerCards.Count == 0)
            {
                OnError();
            }
            ViewManager.UpdateUi();
        }

        /// <summary>
        /// Marshals the alert onto the UI thread because this can be reached from non-UI code; its
        /// single Back action leaves the page through the view manager.
        /// </summary>
        public virtual void OnError()
        {
            ThreadingUtil.RunOnUiThread(() =>
            {
                var alertBuilder = new CyleRa.Compete.Alerts.Models.Alert.Builder();
                alertBuilder.SetStyle(AlertStyle.Default)
                    .SetTitle(ErrorMessage)
                    .AddAction("Back", AlertActionStyle.Cancel, x =>
                    {
                        ViewManager.NavigateBack();
                    });
                AlertUtil.PresentAlert(alertBuilder.Build());
            });
        }

        protected virtual IList<PlayerCard> CreatePlayerCards()
        {
            List<PlayerCard> playerCards = new List<PlayerCard>();
            // Only the first side game and its first stage supply the roster of players; stages of
            // other games reach a card only through AssignStagesToPlayerCards.
            if (GamesChallenges?.SideGames?.Count > 0 && GamesChallenges.SideGames.FirstOrDefault()?.GameStages?.Count > 0)
            {
                CurrencyCode = GamesChallenges.SideGames.FirstOrDefault()?.GameStages?.FirstOrDefault()?.ChallengeAmount?.Currency ?? Currency.Unknown;
                int? leaderBoardCount = GamesChallenges.SideGames.FirstOrDefault()?.GameStages?.FirstOrDefault()?.LeaderBoardEntries?.Count;
                if (leaderBoardCount > 0)
                {
                    foreach (IndividualLeaderBoardEntryBase leaderboardEntry in GamesChallenges.SideGames.First().GameStages.First().LeaderBoardEntries)
                    {
                        if (leaderboardEntry != null)
                        {
                            PlayerCard playerCard = new PlayerCard();
                            // When DisplayName is null the name becomes first name, a space, then
                            // last name; this exact string is the key later matched against result
                            // customer names.
                            playerCard.Name = leaderboardEntry.DisplayName ?? leaderboardEntry.PlayerProfile.FirstName + " " + leaderboardEntry.PlayerProfile.LastName;
                            playerCard.PlayerInitials = leaderboardEntry.GetInitials();

                            IBitmapPhotoRepository photoRepo = Locator.Get<IBitmapPhotoRepository>();
                            // Defaults to an empty string so the view gets a non-null value when
                            // the player has no avatar.
                            playerCard.ProfileImageUri = "";
                            if (string.IsNullOrWhiteSpace(leaderboardEntry.PlayerProfile?.AvatarUri) == false)
                            {
                                var url = photoRepo.GetPhotoWebUrl(leaderboardEntry.PlayerProfile?.AvatarUri);
                                playerCard.ProfileImageUri = photoRepo.GetPhotoWebUrl(url) ?? "";
                            }

                            playerCard.NetStrokes = (short)leaderboardEntry.NetTotalStrokes;
                            // Starts empty so won stages and the filler row can be appended later.
                            playerCard.GameStagesWon = new List<GameChallenge>();
                            playerCards.Add(playerCard);
                        }
                    }
                }
            }
            else
            {
                Console.WriteLine($"Don't have any SideGames/Stages in the GamesFinalResultsViewModel, something has gone wrong somewhere");
                OnError();
                // Returns before stage assignment, earnings and sorting, so the caller sees an
                // empty list.
                return playerCards;
            }

            AssignStagesToPlayerCards(playerCards);
            CalculateTotalEarnings(playerCards);
            AddFillerRowToPlayerCards(playerCards);
            // Ordering comes from PlayerCard's own comparison.
            playerCards.Sort();

            return playerCards;
        }

        /// <summary>
        /// Chains three lookups per stake. The side game whose CasualPlaySideGameId equals the
        /// challenge ReferenceId is found first. Its stage whose StageOrder equals the stake
        /// ReferenceId comes next. Last is the GameStage whose Description equals that stage's
        /// Name. For example, a stake with ReferenceId 2 finds the stage with StageOrder 2, named
        /// "Front 9", then the GameStage described as "Front 9".
        /// </summary>
        protected virtual void AssignStagesToPlayerCards(IList<PlayerCard> playerCards)
        {
            foreach (var result in ChallengeResults)
            {
                GameChallenge game = GamesChallenges.SideGames.Where(x => ((CasualPlaySideGameBase)x.SideGameDetails).CasualPlaySideGameId == result.Challenge.ReferenceId).FirstOrDefault();
                foreach (var stake in result.Challenge.Stakes)
                {
                    CasualPlaySideGameStage sideGameStage = game.SideGameDetails.Stages.Where(y => y.StageOrder == stake.ReferenceId).FirstOrDefault();
                    if (sideGameStage != null)
                    {
                        GameStage gameStage = game.GameStages.Where(z => z.Description.Equals(sideGameStage.Name)).FirstOrDefault();
                        if (gameStage != null && result.ChallengeStakeResults.Count > 0)
                        {
                            List<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeStakeResult> stakeResults = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeStakeResult>(result.ChallengeStakeResults.Where(w => w.ChallengeStakeId == stake.ChallengeStakeId));
                            if (stakeResults != null)
                            {
                                // Keeps only rank 1 results; a tie at rank 1 leaves several
                                // winners, and each one gets the stage.
                                stakeResults = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.ChallengeStakeResult>(stakeResults.Where(a => a.Rank.Rank == 1)); //Filter for Winners not Runner Ups
                                foreach (var stakeResult in stakeResults)
                                {
                                    // Written onto the shared GameStage just before it is cloned
                                    // for this winner, so each winner's copy carries its own
                                    // result's amount, while the shared stage keeps the amount of
                                    // the last winner handled.
                                    gameStage.Winnings = stakeResult.DistributionAmount;
                                    PlayerCard playerCard = playerCards.Where(v => v.Name.Equals(stakeResult.CustomerDetails.GetName())).FirstOrDefault();
                                    if (playerCard != null)
                                    {
                                        AddGameStageToPlayerCard(playerCard, game, gameStage);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Groups won stages under one GameChallenge per game name on each card, creating that
        /// entry the first time the player wins a stage of that game.
        /// </summary>
        protected virtual void AddGameStageToPlayerCard(PlayerCard playerCard, GameChallenge game, GameStage stage)
        {
            GameChallenge playerGameWon = playerCard.GameStagesWon.Where(x => x.Name.Equals(game.Name)).FirstOrDefault();
            if (playerGameWon == null)
            {
                playerGameWon = new GameChallenge();
                playerGameWon.Name = game.Name;
                playerGameWon.GameFormat = game.GameFormat;
                playerGameWon.GameIconUrl = game.GameIconUrl;
                playerGameWon.GameStages = new List<GameStage>();
                playerCard.GameStagesWon.Add(playerGameWon);
            }
            // Clones so the card's stage holds the winnings as they were for this winner and does
            // not change when the shared stage's Winnings is written again.
            GameStage clonedStage = CloneUtil.CloneBySerialization<GameStage>(stage);
            playerGameWon.GameStages.Add(clonedStage);
        }

        /// <summary>
        /// Adds TotalChallengeWinnings across every challenge result for each matched player.
        /// ShowEarnings is set even when the total is zero, and the filler row later uses that flag
        /// to tell a player who won nothing from one who took no part.
        /// </summary>
        protected virtual void CalculateTotalEarnings(IList<PlayerCard> playerCards)
        {
            foreach (var result in ChallengeResults)
            {
                foreach (var total in result.TotalDistributions)
                {
                    string playerName = total.CustomerDetails.GetName();
                    PlayerCard playerCard = playerCards.Where(x => x.Name.Equals(playerName)).FirstOrDefault();
                    if (playerCard != null)
                    {
                        playerCard.ShowEarnings = true;

                        // A zero amount is replaced rather than added to. Later totals are added
                        // with the Money + operator, so amounts of 5 then 3 give 5 and then 8.
                        if (playerCard.TotalEarnings.Amount == 0)
                        {
                            playerCard.TotalEarnings = total.TotalChallengeWinnings;
                        }
                        else
                        {
                            playerCard.TotalEarnings = playerCard.TotalEarnings + total.TotalChallengeWinnings;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after stage assignment, so only cards with no won stages get the filler. Its text
        /// depends on whether earnings data was found for the player.
        /// </summary>
        protected virtual void AddFillerRowToPlayerCards(List<PlayerCard> playerCards)
        {
            foreach (PlayerCard playerCard in playerCards)
            {
                if (playerCard.GameStagesWon.Count == 0)
                {
                    GameChallenge filler = new GameChallenge();
                    filler.Name = playerCard.ShowEarnings ? TextResource.NoChallengesWonText : TextResource.OptedOutChallengesText;
                    filler.GameStages = new List<GameStage>();
                    playerCard.GameStagesWon.Add(filler);
                }
            }
        }



    }
}
