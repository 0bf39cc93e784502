/*
 * Builds the pending-results screen for one golf outing round: one player card per player round,
 * then each card's side-game stage results and money totals. LoadAsync drives the whole flow. It
 * reads the round detail from the view manager, resolves the signed-in user, creates the cards,
 * starts a first-view check against the local cache, and waits for the side-games task before
 * filling in stages and earnings. Only after sorting, the notification-permission check and the
 * cache check have finished does it ask the view manager, on the UI thread, to redraw.
 */
using System.Collections.Generic;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Golf.Abstractions.Models.Money;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using Akavache;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{

    public class PendingResultsViewModel : BaseViewModel
    {
        public const string PendingNoticeHexTextColor = "#854D0E";


        /// <summary>
        /// Cache key for a set of outing round ids whose results have already been shown, which
        /// FetchFirstTimeFromCache uses to decide FirstView.
        /// </summary>
        public const string CACHE_KEY = "ConfirmationViewedCacheKey";

        public static Color EarningsLabelTextColor = ColorUtil.GetColorFromHSLA(Hue: 0.0, Saturation: 0.0, Luminous: 0.0, Alpha: 166.0);

        /// <summary>
        /// Supplied already started by the caller and only awaited inside LoadAsync, so the fetch
        /// can run while the cards are built; a null task means no side games are shown.
        /// </summary>
        protected Task<CyleRa.Compete.Services.CoursePlay.Models.GamesChallenges> SideGamesTask { get; set; }

        protected IPendingResultsViewManager ViewManager { get; set; }

        /// <summary>
        /// Assigned only when the side-games result holds at least one game;
        /// AssignStagesToPlayerCards iterates it.
        /// </summary>
        protected IList<GameChallenge> GameChallenges { get; set; }

        protected GolfOutingRoundDetail OutingRoundDetail { get; set; }

        public List<PendingResultPlayerCard> PlayerCards { get; set; }

        /// <summary>
        /// Set to true by CreatePlayerCards when any player round is not finalized; while true,
        /// first-view tracking is skipped.
        /// </summary>
        public bool IsPending { get; set; } = false;

        public bool HasNotificationPermission { get; set; } = false;

        public bool FirstView { get; set; } = false;

        /// <summary>
        /// Akavache's local-machine blob cache, used only for the first-view set.
        /// </summary>
        protected IBlobCache Cache => BlobCache.LocalMachine;

        public PendingResultPlayerCard UserPlayerCard { get; set; }

        public System.Guid CurrentUserGuid { get; set; }
        
        /// <summary>
        /// Cleared by LoadAsync when fewer than two cards exist.
        /// </summary>
        public bool ShowPodiumView { get; set; } = true;

        public PendingResultsViewModel(Task<CyleRa.Compete.Services.CoursePlay.Models.GamesChallenges> sideGamesTask, IPendingResultsViewManager viewManager) : base(viewManager)
        {
            SideGamesTask = sideGamesTask;
            ViewManager = viewManager;
        }

        /// <summary>
        /// Starts the load without awaiting it; results reach the screen through
        /// ViewManager.UpdateUI at the end of LoadAsync.
        /// </summary>
        public void Initialize()
        {
            LoadAsync();
        }

        public virtual async void LoadAsync()
        {
            OutingRoundDetail = ViewManager.OutingRoundDetail;
            // Must finish before CreatePlayerCards, which matches CurrentUserGuid to choose the
            // user's card.
            await GetCurrentUserInfo();
            CreatePlayerCards();
            // Started only after CreatePlayerCards because that call sets IsPending, which this
            // check reads; it overlaps with the side-games wait and is awaited further down.
            var cacheTask = FetchFirstTimeFromCache();

            if (SideGamesTask != null)
            {
                var result = await SideGamesTask;
                if (result != null)
                {
                    // Stages and earnings are filled only for a non-empty list; otherwise every
                    // card keeps empty challenge results.
                    if (result.SideGames?.Count > 0)
                    {
                        GameChallenges = result.SideGames;
                        AssignStagesToPlayerCards();
                        CalculateEarnings();

                    }
                }
            }
            
            // Cards with at least one challenge result come first, since descending order puts
            // true before false; ties fall back to the card type's own comparison.
            PlayerCards = PlayerCards.OrderByDescending(player => player.ChallengeResults?.Count > 0).ThenBy(player=>player).ToList();
            HasNotificationPermission = await ViewManager.HasNotificationPermissionAsync();
            
            await cacheTask;
            
            // A podium needs at least two players, so zero or one card hides it.
            if (PlayerCards.Count < 2)
            {
                ShowPodiumView = false;
            }
            
            // The UI update is posted to the UI thread because the awaits above may resume
            // elsewhere.
            RunOnUiThread(() =>
            {
                ViewManager.UpdateUI();

            });
        }

        public virtual async Task GetCurrentUserInfo()
        {
            UserProfile userProfile = await Locator.Get<IAuthenticationService>().GetUserProfileAsync(false);
            // The profile's Guid string is parsed into a Guid here.
            CurrentUserGuid = new System.Guid(userProfile.Guid);
        }

        public virtual async Task FetchFirstTimeFromCache()
        {
            // While any round is still pending, the round is not marked as viewed, so the
            // first-view state stays unused until every round is finalized.
            if (!IsPending)
            {
                // Without round detail the id falls back to 0, so all such loads share one entry.
                var outingRoundId = OutingRoundDetail?.GolfOutingRoundId ?? 0;
                try
                {
                    // Akavache's GetObject throws KeyNotFoundException when the key has never been
                    // stored, which the catch below handles as a first view.
                    var viewStates = await Cache.GetObject<HashSet<int>>(CACHE_KEY);
                    FirstView = !viewStates.Contains(outingRoundId);
                    // Adds the id and writes the whole set back, so the next load of the same
                    // round sees FirstView as false.
                    if (FirstView)
                    {
                        viewStates.Add(outingRoundId);
                        Cache.InsertObject(CACHE_KEY, viewStates);
                    }
                }
                catch(System.Collections.Generic.KeyNotFoundException)
                {
                    // First ever use of the key: the set is created holding only this round id.
                    FirstView = true;
                    var viewStates = new HashSet<int>();
                    viewStates.Add(outingRoundId);
                    Cache.InsertObject(CACHE_KEY, viewStates);
                }
                
            }
        }

        protected virtual void CreatePlayerCards()
        {
            // The list is replaced rather than cleared, so a missing PlayerRounds leaves an empty
            // list that later steps can still iterate.
            PlayerCards = new List<PendingResultPlayerCard>();
            if(OutingRoundDetail?.PlayerRounds == null) return;
            foreach (var round in OutingRoundDetail?.PlayerRounds)
            {
                var player = round.CustomerProfiles.FirstOrDefault(x => x.CustomerId == round.PlayerCustomerId);
                var name = player.GetName();

                if (string.IsNullOrWhiteSpace(name))
                {
                    // Because + binds tighter than ??, this uses PlayerDisplayName when present
                    // and otherwise joins first and last names, e.g. "Ann", ' ', "Lee" gives "Ann
                    // Lee".
                    name = round.PlayerDisplayName ?? round.FirstName + ' ' + round.LastName;
                }

                var photoRepository = Locator.Get<IBitmapPhotoRepository>();

                PlayerCards.Add(new PendingResultPlayerCard
                {
                    Name = name,
                    ProfileImageUri = photoRepository.GetPhotoWebUrl(player?.AvatarUri),
                    NetStrokes = round.TotalNetStrokes ?? 0,
                    GrossStrokes = round.TotalGrossStrokes ?? 0,
                    PlayerInitials = CommonTextUtil.Initials(name),
                    PlayerID = round.PlayerCustomerId ?? default(System.Guid),
                    IsCurrentUser = false,
                    GameStagesWon = new List<GameChallenge>(),
                    ChallengeResults = new List<PlayerChallengeResult>(),
                    IsFinalized = round.IsFinalized
                });
                
                // One unfinalized round is enough to mark the whole view pending; nothing here
                // sets it back to false.
                if (!round.IsFinalized)
                {
                    IsPending = true;
                }
            }

            // Falls back to the first card when the user is not among the players, so exactly one
            // card is flagged as the current user whenever any cards exist.
            UserPlayerCard = PlayerCards.Where(card => card.PlayerID == CurrentUserGuid).FirstOrDefault();
            if (UserPlayerCard == null) {
                UserPlayerCard = PlayerCards.FirstOrDefault();
            }
            if (UserPlayerCard != null) {
                UserPlayerCard.IsCurrentUser = true;
            }
        }

        protected virtual void AssignStagesToPlayerCards()
        {
            foreach (var gameChallenge in GameChallenges)
            {
                // Picks the one challenge result whose challenge reference id equals the side
                // game's casual-play id; a game with no match adds nothing.
                var challengeResult = gameChallenge?.SideGameDetails?.ChallengeResults?.Where(cr => cr?.Challenge?.ReferenceId == gameChallenge?.SideGameDetails?.CasualPlaySideGameId)?.FirstOrDefault();
                foreach (var stakeResult in challengeResult?.ChallengeStakeResults ?? Enumerable.Empty<ChallengeStakeResult>())
                {
                    // Match via Guid and fallback to matching by name
                    var playerCard = PlayerCards.Where(card => card.PlayerID == stakeResult?.CustomerDetails?.CustomerId).FirstOrDefault();
                    // An empty Guid is treated like no match, because cards for players without a
                    // customer id all hold the default Guid.
                    if (playerCard == null || playerCard?.PlayerID == default(System.Guid))
                    {
                        playerCard = PlayerCards.Where(card => card.Name == stakeResult?.CustomerDetails?.GetName()).FirstOrDefault();
                    }

                    // Stake results for players who have no card are ignored.
                    if (playerCard == null)
                    {
                      continue;
                    }

                    // Challenges are matched by title, so several stakes of one challenge add
                    // stage rows to a single challenge entry on the card.
                    var challengeCard = playerCard.ChallengeResults.Where(q => q.ChallengeName.Equals(challengeResult.Challenge.Title)).FirstOrDefault();
                    if(challengeCard == null)
                    {
                        challengeCard = new PlayerChallengeResult
                        {
                            ChallengeName = challengeResult.Challenge.Title,
                            StageResults = new List<PlayerStageResult>(),
                            ToParHeaderText = gameChallenge.GameFormat == GameFormat.QuotaPoints ? TextResource.Points : TextResource.ToParScore,
                            GameIconUrl = gameChallenge.GameIconUrl
                        };
                        // The header is stored upper-cased so every new challenge entry shows it
                        // the same way.
                        challengeCard.ToParHeaderText = challengeCard.ToParHeaderText.ToUpper();
                        playerCard.ChallengeResults.Add(challengeCard);
                    }

                    // The stake record is found by stake id to read its ReferenceId, which names
                    // the stage.
                    var stake = challengeResult.Challenge.Stakes.Where(s => s.ChallengeStakeId == stakeResult.ChallengeStakeId).FirstOrDefault();
                    // ReferenceId is 1-based, so 0 is rejected here since it would give index -1.
                    // For example, with 3 stages, reference ids 1 to 3 map to indexes 0 to
                    // 2.
                    if (stake is {} && stake?.ReferenceId <= gameChallenge.GameStages.Count && stake?.ReferenceId >= 1)
                    {
                        // ReferenceId represents stages in one based index
                        var id = stake?.ReferenceId - 1;
                        var gameStage = gameChallenge.GameStages[(int)id];
                        var name = gameStage.Description;
                        // The leaderboard row is found by customer id, and by display name when
                        // that fails, mirroring the card lookup above.
                        var leaderBoardEntry = gameStage?.LeaderBoardEntries?.Where(x => x?.PlayerProfile?.CustomerId == playerCard?.PlayerID).FirstOrDefault();
                        if (leaderBoardEntry == null)
                        {
                            leaderBoardEntry = gameStage?.LeaderBoardEntries?.Where(x => x?.DisplayName?.Equals(playerCard?.Name) == true).FirstOrDefault();
                        }
                        IndividualLeaderBoardEntryBase leaderBoardStage = leaderBoardEntry;
                        string value;
                        // With no net-to-par value, or zero gross strokes (no score entered), the
                        // stage shows "-".
                        if (leaderBoardStage?.NetToPar == null || leaderBoardStage?.GrossTotalStrokes == 0)
                        {
                            value = "-";
                        }
                        else
                        {
                            var toPar = leaderBoardStage?.NetToPar ?? 0;
                            if (gameChallenge.GameFormat == GameFormat.QuotaPoints)
                            {
                                // In quota-points games a points entry shows its point total;
                                // other entry types fall back to the to-par text below.
                                if (leaderBoardStage is IndividualPointsLeaderBoardEntry pointsLeaderBoard)
                                {
                                    value = $"{pointsLeaderBoard.TotalPoints}";
                                }
                                else if (toPar == 0)
                                {
                                    // Scores are shown golf-style: 0 shows "E", -2 shows "-2", and
                                    // 3 shows "+3" because positive values need an explicit sign.
                                    value = $"E";
                                }
                                else if (toPar < 0)
                                {
                                    value = $"{toPar}";
                                }
                                else
                                {
                                    value = $"+{toPar}";
                                }
                            }
                            else
                            {
                                if (toPar == 0)
                                {
                                    value = $"E";
                                }
                                else if (toPar < 0)
                                {
                                    value = $"{toPar}";
                                }
                                else
                                {
                                    value = $"+{toPar}";
                                }
                            }
                        }

                        var stageResult = new PlayerStageResult
                        {
                            Position = leaderBoardStage.GetPositionLabel(),
                            StageName = name,
                            ToParValue = value,
                            NetEarnings = stakeResult.NetWinnings
                        };
                        challengeCard.StageResults.Add(stageResult);
                    }
                }
            }
        }

        /// <summary>
        /// Must run after AssignStagesToPlayerCards, because it only sums and formats the stage
        /// results placed on each card.
        /// </summary>
        public virtual void CalculateEarnings()
        {
            foreach (var playerCard in PlayerCards)
            {
                // Instantiate with first play stage Currency
                var currency = playerCard.ChallengeResults.SelectMany(c => c.StageResults ?? Enumerable.Empty<PlayerStageResult>()).FirstOrDefault()?.NetEarnings.CurrencyCode;
                // The total starts at zero in the currency of the card's first stage result, or
                // the default currency code when the card has no stages.
                Money totalEarnings = new Money(currency.GetValueOrDefault(), 0.0M);

                foreach (var challenge in playerCard.ChallengeResults)
                {
                    // Each challenge starts from its own first stage's currency, falling back to
                    // the card's currency when it has no stages.
                    var challengeEarnings = new Money(challenge.StageResults.FirstOrDefault()?.NetEarnings.CurrencyCode ?? currency.GetValueOrDefault(), 0.0M);
                    foreach (var stageResult in challenge.StageResults)
                    {
                        challengeEarnings += stageResult.NetEarnings;
                        // Amounts are truncated to whole units: 12.75 shows "+ 12", -7.5 shows "-
                        // 7", and 0 shows "0".
                        if (stageResult.NetEarnings.Amount == 0)
                        {
                            stageResult.NetEarningsValue = $"{(int)stageResult.NetEarnings.Amount}";
                        }
                        else if (stageResult.NetEarnings.Amount > 0)
                        {
                            stageResult.NetEarningsValue = $"+ {(int)stageResult.NetEarnings.Amount}";
                        }
                        else
                        {
                            stageResult.NetEarningsValue = $"- {System.Math.Abs((int)stageResult.NetEarnings.Amount)}";
                        }

                    }

                    // Only positive totals get a sign, so 15 shows "+ 15" while -4 shows " -4" and
                    // 0 shows " 0", both with a leading space.
                    challenge.NetEarnings = $"{(challengeEarnings.Amount > 0 ? "+" : "")} {(int)challengeEarnings.Amount}";
                    totalEarnings += challengeEarnings;
                }

                // The total is stored as Money, not as text; the per-stage and per-challenge
                // values above are strings.
                playerCard.TotalEarnings = totalEarnings;
            }
        }
    }
}
