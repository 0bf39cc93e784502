/*
 * Runs a round-setup screen where the golfer picks side game template variants, at most one
 * template per category, each with an optional challenge amount. From there the golfer starts the
 * round, continues setup, or updates a round already in progress. Template groups are fetched once
 * and cached in SideGameGroups. LoadSelectedItemsAsync marks the variants found in the round-setup
 * state, or on the live round, and fills SelectedSideGameItems, which the click handlers,
 * SaveRoundSetupState and both actions read. Click handlers change the items' Selected and Status
 * flags and ask the view manager to redraw rows found by GetSideGameItemPosition. For a started
 * round, EditRoundSideGamesAsync compares the selection with the server's side games, deletes and
 * creates games and challenges, and refreshes the cached round game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions.Models.Money;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// RoundSetupService, RoundScoringService, BaseViewManager, ExecuteLoadingTask, PresentAlert,
    /// StartRound and ContinueSetup used below come from RoundSetupFlowViewModel, which receives
    /// the view manager and both services from the constructor.
    /// </summary>
    public class SelectSideGamesViewModel : RoundSetupFlowViewModel
    {
        /// <summary>
        /// Casts the stored base view manager on every access, so the side-game-specific refresh
        /// and navigation calls reach the same object passed to the constructor.
        /// </summary>
        protected ISelectSideGamesViewManager ViewManager => BaseViewManager as ISelectSideGamesViewManager;
        protected ISideGamesService SideGamesService { get; }
        protected IDataContainer DataContainer { get; }
        /// <summary>
        /// Optional constructor argument that may be null; it is read only by
        /// EditRoundSideGamesAsync.
        /// </summary>
        protected IGamesChallengesProvider GamesChallengesProvider { get; }
        /// <summary>
        /// Optional constructor argument that may be null; it is used only when AddSideGameToRound
        /// creates a challenge for a non-zero amount.
        /// </summary>
        protected ISideGameChallengesService SideGameChallengesService { get; }

        /// <summary>
        /// Assigned with ??= on the first load and reused afterwards, so the item objects, their
        /// flags and their click delegates persist across view activations.
        /// </summary>
        public IList<SideGameTemplateGroup> SideGameGroups { get; protected set; }

        /// <summary>
        /// Created once in the constructor and never replaced, only cleared and refilled.
        /// SelectSideGameItem keeps at most one variant per template in it.
        /// </summary>
        public List<SideGameTemplateVariantItem> SelectedSideGameItems { get; }

        /// <summary>
        /// A null list counts as empty.
        /// </summary>
        public bool SelectedSideGamesEmpty => (SelectedSideGameItems?.Count ?? 0) < 1;

        public int GolfCourseID { get; set; }

        public bool RoundHasStarted { get; set; }

        public CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.RoundType RoundType { get; set; }

        #region Action Properties
        /// <summary>
        /// CanStartRound is overridden to true, so the text depends on RoundHasStarted and the
        /// selection. Before the round starts, no picks give SkipStartRound and one or more picks
        /// give StartRound. After the round starts, the text is ReturnToRound.
        /// </summary>
        public string PrimaryActionText => RoundHasStarted ? TextResource.ReturnToRound :
            !CanStartRound ? TextResource.StartRound :
            SelectedSideGamesEmpty ? TextResource.SkipStartRound :
            TextResource.StartRound;

        /// <summary>
        /// With CanStartRound overridden to true, this evaluates to true.
        /// </summary>
        public bool PrimaryActionEnabled => RoundHasStarted || CanStartRound;

        public bool PrimaryActionHidden { get; } = false;

        public string SecondaryActionText => TextResource.AddChallenges;

        /// <summary>
        /// The secondary action needs at least one selected side game and is hidden without one.
        /// </summary>
        public bool SecondaryActionEnabled => CanContinueSetup;

        public bool SecondaryActionHidden => !CanContinueSetup;

        #endregion

        /// <summary>
        /// sideGamesService and dataContainer are required. golfCourseID filters the template
        /// fetch, and roundHasStarted switches the screen into in-round editing, where the primary
        /// action updates the live round instead of starting it.
        /// </summary>
        public SelectSideGamesViewModel(
            ISelectSideGamesViewManager viewManager,
            IRoundSetupService roundSetupService, 
            IRoundScoringService roundScoringService, 
            ISideGamesService sideGamesService,
            IDataContainer dataContainer,
            int golfCourseID = 0,
            bool roundHasStarted = false,
            IGamesChallengesProvider gamesChallengesProvider = null,
            ISideGameChallengesService sideGameChallengesService = null)
            : base(viewManager, roundSetupService, roundScoringService)
        {
            SideGamesService = sideGamesService ?? throw new ArgumentNullException(nameof(sideGamesService));
            DataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));
            SelectedSideGameItems = new List<SideGameTemplateVariantItem>();
            GolfCourseID = golfCourseID;
            RoundHasStarted = roundHasStarted;
            GamesChallengesProvider = gamesChallengesProvider;
            SideGameChallengesService = sideGameChallengesService;
        }

        #region SelectSideGamesViewModel

        /// <summary>
        /// The round can start with no side game (the golfer skips them); continuing setup needs
        /// at least one selected side game.
        /// </summary>
        protected override bool CanStartRound => true;

        protected override bool CanContinueSetup => !SelectedSideGamesEmpty;

        /// <summary>
        /// Publishes the selection to the shared round-setup service for later steps. It stores the
        /// variant summaries, the item list itself, and one challenge configuration for each item
        /// whose total challenge amount is positive. For example, picks with amounts 10 and 0 yield
        /// one configuration. No awaiting is done, so the returned task is already complete.
        /// </summary>
        protected override Task SaveRoundSetupState()
        {
            RoundSetupService.SideGameTemplates = SelectedSideGameItems?.Select(x => x.Data).ToList();
            RoundSetupService.SideGameTemplateItems = SelectedSideGameItems;
            RoundSetupService.SideGameChallenges = SelectedSideGameItems
                ?.Where(x=>x.TotalChallengeAmount > 0)
                .Select(y => BuildChallengeConfiguration(y)).ToList();
            return Task.CompletedTask;
        }

        public override void StartRound()
        {
            base.StartRound();
        }

        /// <summary>
        /// Brings the live round's side games in line with the current selection. A server game and
        /// a selected item match when the variant id, the template name and the first challenge
        /// result's total buy-in all agree with the item. Unmatched server games are deleted and
        /// unmatched items are created, so changing only the amount replaces the game. If the
        /// server reports no side games, every selected item is created. Afterwards the outing
        /// round and its side games are re-fetched into the cached round game.
        /// </summary>
        public virtual async Task EditRoundSideGamesAsync()
        {
            try
            {
                // The busy indicator is set on the UI thread because this method continues after
                // awaits.
                this.RunOnUiThread(() =>
                {
                    ViewManager.IsBusy(true);
                });

                var roundGame = await RoundScoringService.GetRoundGame();

                // A missing outing or outing round becomes 0. AddSideGameToRound then logs and
                // skips creation, and the refresh below is skipped.
                int golfOutingId = roundGame.GolfOuting?.GolfOutingId ?? 0;
                int golfOutingRoundId = roundGame.GolfOutingRound?.GolfOutingRoundId ?? 0;

                var result = await GamesChallengesProvider?.GetRoundSideGames(golfOutingId, golfOutingRoundId);
                var sideGames = result?.SideGames;
                // A null result or an empty list takes this branch, which adds every selected item
                // without deleting anything.
                if(sideGames == null || sideGames.Count <= 0)
                {
                    foreach(var sideGameTemplate in SelectedSideGameItems)
                    {
                        await AddSideGameToRound(sideGameTemplate);
                    }
                }
                else
                {
                    foreach (var gameChallenge in sideGames)
                    {
                        // Example: the server has variant 5 named Skins with a buy-in of 20, and
                        // the selected item is variant 5 Skins with an amount of 10. Nothing
                        // matches, so the server game is deleted here and the second loop
                        // re-creates it with 10.
                        var matchingVariant = SelectedSideGameItems.Where(x => x.TemplateVariantId == gameChallenge.SideGameDetails.SideGameTemplateVariantId
                            && x.SideGameItem.Name.Equals(gameChallenge.SideGameDetails.SideGameTemplateName)
                            && x.TotalChallengeAmount == gameChallenge.SideGameDetails?.ChallengeResults?.FirstOrDefault()?.Challenge?.TotalBuyInAmount.Amount).FirstOrDefault();

                        if (matchingVariant == null)
                        {
                            // Deletion is addressed by the server's casual-play side game id, not
                            // by the template variant id.
                            await RemoveSideGameFromRound((int)gameChallenge.SideGameDetails.CasualPlaySideGameId);

                        }
                    }

                    // Uses the same three-part key in the other direction, so only selected items
                    // with no identical server game are created.
                    foreach (var sideGameTemplate in SelectedSideGameItems)
                    {
                        var matchingVariant = sideGames.Where(gameChallenge => sideGameTemplate.TemplateVariantId == gameChallenge.SideGameDetails.SideGameTemplateVariantId
                           && sideGameTemplate.SideGameItem.Name.Equals(gameChallenge.SideGameDetails.SideGameTemplateName)
                           && sideGameTemplate.TotalChallengeAmount == gameChallenge.SideGameDetails?.ChallengeResults?.FirstOrDefault()?.Challenge?.TotalBuyInAmount.Amount).FirstOrDefault();

                        if (matchingVariant == null)
                        {
                            await AddSideGameToRound(sideGameTemplate);
                        }
                    }
                }

                var outingsService = Locator.Get<IGolfOutingsService>();

                // The cache is refreshed only when both ids are known. This lets the round screen
                // read the new outing round and side games after ReturnToRound.
                if (golfOutingId != 0 && golfOutingRoundId != 0)
                {
                    var golfOutingRound = await outingsService.GetGolfOutingRound(golfOutingId, golfOutingRoundId);
                    roundGame.GolfOutingRound = golfOutingRound;

                    var pagingResult = await outingsService.GetSideGames(golfOutingId, golfOutingRoundId);
                    var castualPlaySideGames = pagingResult?.Items?.ToList();

                    roundGame.SideGames = castualPlaySideGames;

                    await RoundScoringService.UpdateCachedRoundGame(roundGame);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception when editing side games in-round\n" + ex.Message + "\n" + ex.StackTrace);
                var outingsService = Locator.Get<IGolfOutingsService>();

                var roundGame = await RoundScoringService.GetRoundGame();
                // A failure is treated as expected when the current user was removed from the
                // outing or withdrew. In that case an outing is rebuilt from that player's round
                // instead of reporting the error.
                var player = await outingsService.GetCurrentUser(roundGame.GolfOuting.GolfOutingId);
                if (player != null && (player.Removed || player.Withdrawn))
                {
                    await new RoundGameScorecardProvider(roundGame).CreateOutingFromRoundAsync(roundGame.GolfOutingRound.PlayerRounds.FirstOrDefault(round=>round.PlayerCustomerId == player?.PlayerCustomerProfile?.CustomerId));

                }
                else
                {
                    ReportingUtil.ReportException(ex, "Failed to fetch outing round for round user was not removed from");
                    // The exception is reported and rethrown. The finally block below still clears
                    // the busy state and navigates back.
                    throw ex;
                }
            }
            finally
            {
                this.RunOnUiThread(() => {
                    ViewManager.IsBusy(false);
                });

                // Runs on success and on failure, so the screen always returns to the round after
                // an edit attempt.
                ReturnToRound();
            }
        }

        /// <summary>
        /// Reads the outing and round ids from the cached round game. A missing id is sent to the
        /// delete call as 0.
        /// </summary>
        public virtual async Task RemoveSideGameFromRound(int sideGameId)
        {
            var roundGame = await RoundScoringService.GetRoundGame();

            int golfOutingId = roundGame.GolfOuting?.GolfOutingId ?? 0;
            int golfOutingRoundId = roundGame.GolfOutingRound?.GolfOutingRoundId ?? 0;

            await SideGamesService.DeleteSideGameAsync(golfOutingId, golfOutingRoundId, sideGameId);
        }

        /// <summary>
        /// Creates one side game on the live round from the item's template variant, using the
        /// outing round's handicap percentage. If the item has a non-zero challenge amount, it also
        /// creates a challenge whose stakes split that total evenly over the stages the server
        /// returned with the new game.
        /// </summary>
        public virtual async Task AddSideGameToRound(SideGameTemplateVariantItem sideGame)
        {
            var outingsService = Locator.Get<IGolfOutingsService>();

            var roundGame = await RoundScoringService.GetRoundGame();

            int golfOutingId = roundGame.GolfOuting?.GolfOutingId ?? 0;
            int golfOutingRoundId = roundGame.GolfOutingRound?.GolfOutingRoundId ?? 0;

            // Without both ids there is no round to attach to, so nothing is created.
            if (golfOutingId == 0 || golfOutingRoundId == 0)
            {
                Console.WriteLine("Failed to get outingID / outingRoundID when adding side game");
                return;
            }

            var CreateSideGameFromTemplateRequest = new CreateSideGameFromTemplateRequest
            {
                HandicapPercentage = roundGame.GolfOutingRound.HandicapPercentage,
                SideGameTemplateVariantId = sideGame.TemplateVariantId
            };

           var castualPlaySideGame = await outingsService.CreateSideGame(golfOutingId, golfOutingRoundId, CreateSideGameFromTemplateRequest);

            if(sideGame.TotalChallengeAmount != 0)
            {
                var createSideGameChallengeRequest = new CreateCasualPlaySideGameChallengeRequest
                {
                    SideGameId = (int)castualPlaySideGame.CasualPlaySideGameId,
                    Title = sideGame.DisplayName,
                    CurrencyCode = Currency.CompetitionCurrency
                };

                var sideGameStakeList = new List<CasualPlaySideGameChallengeStake>();

                var totalStagesCount = castualPlaySideGame.Stages?.Count ?? 0;
                // Each stage gets an equal share of the total. For example, 30 over 3 stages gives
                // a buy-in of 10 per stage.
                var challengWithdDrawAmountForEachStage =  sideGame.TotalChallengeAmount / totalStagesCount;

                foreach (var stage in castualPlaySideGame.Stages)
                {
                    var caualPlaySideGameStakes = new CasualPlaySideGameChallengeStake
                    {
                        SideGameLeaderBoardId = stage.StageOrder,
                        BuyInAmount = challengWithdDrawAmountForEachStage
                    };

                    sideGameStakeList.Add(caualPlaySideGameStakes);
                }


                createSideGameChallengeRequest.Stakes = sideGameStakeList.ToArray();
                 await SideGameChallengesService.CreateSideGameChallengeAsync(createSideGameChallengeRequest);
            }

        }

        /// <summary>
        /// View navigation is marshalled to the UI thread because callers may be on a background
        /// continuation.
        /// </summary>
        public virtual void ReturnToRound()
        {
            this.RunOnUiThread(() => {
                ViewManager.ReturnToRound();
            });
        }

        #endregion

        #region AbstractViewModel

        /// <summary>
        /// Reloads on every activation so the screen reflects selections made on the detail screens
        /// it opens.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();
            ReloadView();
        }

        /// <summary>
        /// During a round the primary action edits the round's side games. Otherwise it starts the
        /// round through the base class.
        /// </summary>
        public void PerformPrimaryAction()
        {
            if (RoundHasStarted)
            {
                // The returned task is not awaited, so this method returns before the edit
                // finishes. The edit's finally block performs the navigation back.
                EditRoundSideGamesAsync();
            }
            else
            {
                StartRound();
            }
        }

        public void PerformSecondaryAction()
        {
            // Enabled only when at least one side game is selected, per SecondaryActionEnabled.
            ContinueSetup();
        }

        #endregion

        #region Protected Methods

        protected void ReloadView()
        {
            ExecuteLoadingTask(async () => {
                await LoadSelectedItemsAsync();
            }, true);
        }

        /// <summary>
        /// Builds the template groups on first use, then rebuilds the selection. The selection
        /// comes from the round-setup service, or from the live round once it has started. Every
        /// variant whose id is in the selected set is flagged and added to SelectedSideGameItems.
        /// Its template is marked Selected and the other templates in its category are disabled.
        /// Any stored challenge amount is applied to the variant per stage.
        /// </summary>
        protected async Task LoadSelectedItemsAsync()
        {
            var equalityComparer = new SideGameTemplateVariantComparer();
            var game = RoundHasStarted ? await RoundScoringService.GetRoundGame() : null;
            // Requests page 1 with a page size of 100. Outing and round ids are 0 before the round
            // starts, and the course id filters the templates. Templates are grouped by category
            // name, one group per category.
            SideGameGroups ??= (await SideGamesService.GetSideGameTemplatesAsync(game?.GolfOuting?.GolfOutingId ?? 0, game?.GolfOutingRound?.GolfOutingRoundId ?? 0, 1, 100, GolfCourseID)).Items
                .GroupBy(x => x.SideGameCategory.GetCategoryName())
                .Select(g => new SideGameTemplateGroup { Title = g.Key, Items = g.Select(GetSideGameItem).ToList() }).ToList();

            // Null lists on the service are replaced by empty local ones. The in-round branch
            // clears these lists and refills them from the round.
            var selectedTemplates = RoundSetupService.SideGameTemplates ?? new List<SideGameTemplateVariantSummary>();
            var selectedChallenges = RoundSetupService.SideGameChallenges ?? new List<ChallengeConfigurationBase>();

            if (RoundHasStarted)
            {
                selectedTemplates.Clear();
                selectedChallenges.Clear();

                await LoadRoundSideGames(selectedTemplates, selectedChallenges);
            }

            // Matching uses the variant-id comparer because the selected summaries may be
            // different instances from those in the freshly loaded groups. The Select sets flags
            // as a side effect, and ToList forces it to run.
            var selectedItems = SideGameGroups?
                .SelectMany(x => x.Items ?? new List<SideGameTemplateItem>())
                .SelectMany(x => x.Variants ?? new List<SideGameTemplateVariantItem>())
                .Where(x => selectedTemplates.Contains(x.Data, equalityComparer))
                .Select(x => {
                    x.Selected = true;
                    x.WithSideGameItem(a => { a.Selected = true; });

                    return x;
                })
                .ToList();

            // Cleared before refilling so picks from an earlier load do not linger alongside the
            // new ones.
            SelectedSideGameItems.Clear();

            if (selectedItems != null)
            {
                SelectedSideGameItems.AddRange(selectedItems);

                foreach (var item in selectedItems)
                {
                    // Finds the item's category group by title, ignoring case, to apply the
                    // one-template-per-category states.
                    var group = SideGameGroups.FirstOrDefault(x => x.Title.Equals(SideGameTemplateUtil.GetCategoryName(item.SideGameItem.Data.SideGameCategory), StringComparison.InvariantCultureIgnoreCase));
                    if (group != null)
                    {
                        foreach (var sideGameTemplateItem in group.Items)
                        {
                            if (sideGameTemplateItem.TemplateId != item.SideGameItem.TemplateId)
                            {
                                //Disables Mechanism to you ONLY one (1) game per game type
                                sideGameTemplateItem.Status = SideGameItemStatus.Disable;
                            }                           
                            else if (sideGameTemplateItem.TemplateId == item.SideGameItem.TemplateId)
                            {
                                sideGameTemplateItem.Status = SideGameItemStatus.Selected;

                                var challengeConfiguration = selectedChallenges.FirstOrDefault(x => x.SideGameTemplateVariantId == item.TemplateVariantId);
                                if (challengeConfiguration != null)
                                {
                                    var variant = sideGameTemplateItem.Variants.FirstOrDefault(x => x.TemplateVariantId == item.TemplateVariantId);
                                    if (variant != null)
                                    {
                                        // The stored challenge amount is a round total, converted
                                        // here to a per-stage value with integer division. For
                                        // example, 40 with 4 stage names gives 10, and 10 with 3
                                        // gives 3. With no stage names the divisor falls back to
                                        // 1.
                                        variant.ChallengeAmountByStage =
                                            (int)((RoundChallengeConfiguration)challengeConfiguration).ChallengeAmount / Math.Max(item.Data.StageNames?.Count ?? 1, 1);
                                        variant.Selected = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The selected-items area is redrawn on the UI thread after all flags and amounts are
            // set.
            this.RunOnUiThread (ViewManager.RefreshSelectedSideGameItems);
        }

        /// <summary>
        /// Fills the two lists from the live round. The first gets a template summary for each
        /// round side game whose variant id is among the loaded templates. The second gets one
        /// RoundChallengeConfiguration for each challenge result on the round's side games. Does
        /// nothing when no round game is cached or the round has no side games.
        /// </summary>
        protected virtual async Task LoadRoundSideGames(IList<SideGameTemplateVariantSummary> selectedTemplates, IList<ChallengeConfigurationBase> selectedChallenges)
        {
            var roundGame = await RoundScoringService.GetRoundGame();
            if (roundGame == null)
            {
                return;
            }

            var userProfile = await Locator.Get<IAuthenticationService>().GetUserProfileAsync();
            // The signed-in user's Guid selects the player view that the scores-and-games provider
            // is created for.
            var userGuid = new Guid(userProfile?.Guid ?? string.Empty);
            var scoresGamesProvider = ScoresGamesProviderFactory.Create(roundGame.GolfOutingRound, userGuid);

            if (roundGame.SideGames != null && roundGame.SideGames.Count > 0)
            {
                // Deferred query over the cached groups, evaluated again each time it is
                // enumerated below.
                var sideGameTemplates = SideGameGroups
                .SelectMany(x => x.Items ?? new List<SideGameTemplateItem>())
                ?.SelectMany(x => x.Variants ?? new List<SideGameTemplateVariantItem>());

                foreach (var sideGame in roundGame.SideGames)
                {
                    var sideGameTemplate = sideGameTemplates?.Where(templateVariantItem => templateVariantItem.TemplateVariantId == sideGame.SideGameTemplateVariantId).FirstOrDefault();
                    if (sideGameTemplate != null)
                    {
                        selectedTemplates?.Add(sideGameTemplate.Data);
                    }
                }

                try
                {
                    int golfOutingId = roundGame?.GolfOuting?.GolfOutingId ?? 0;
                    int golfOutingRoundId = roundGame?.GolfOutingRound?.GolfOutingRoundId ?? 0;

                    var result = await scoresGamesProvider?.GetRoundSideGames(golfOutingId, golfOutingRoundId);
                    var sideGames = result?.SideGames;
                    if (sideGames != null && sideGames.Count > 0)
                    {
                        foreach (var gameChallenge in sideGames)
                        {
                            if (gameChallenge?.SideGameDetails?.ChallengeResults?.Count > 0)
                            {
                                foreach (var challengeResult in gameChallenge.SideGameDetails.ChallengeResults)
                                {
                                    // A side game with several challenge results adds several
                                    // configurations for the same variant. LoadSelectedItemsAsync
                                    // uses only the first one per variant. Results whose variant
                                    // is not among the loaded templates are skipped.
                                    var matchingTemplate = sideGameTemplates.Where(template => template.TemplateVariantId == gameChallenge.SideGameDetails.SideGameTemplateVariantId).FirstOrDefault();
                                    if (matchingTemplate == null)
                                    {
                                        continue;
                                    }
                                    var name = matchingTemplate.DisplayName;

                                    var roundChallengeConfiguration = new RoundChallengeConfiguration
                                    {
                                        ChallengeAmount = challengeResult.Challenge.TotalBuyInAmount.Amount,
                                        SideGameTemplateVariantId = gameChallenge.SideGameDetails.SideGameTemplateVariantId,
                                        CurrencyCode = Currency.CompetitionCurrency,
                                        ChallengeTitle = name,
                                        ChallengeSubTitle = gameChallenge.SideGameDetails.Name,
                                    };

                                    selectedChallenges.Add(roundChallengeConfiguration);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Handles a failure the same way as EditRoundSideGamesAsync: rebuild the
                    // outing for a removed or withdrawn player, otherwise report and rethrow.
                    var outingsService = Locator.Get<IGolfOutingsService>();

                    roundGame = await RoundScoringService.GetRoundGame();
                    var player = await outingsService.GetCurrentUser(roundGame.GolfOuting.GolfOutingId);
                    if (player != null && (player.Removed || player.Withdrawn))
                    {
                        await new RoundGameScorecardProvider(roundGame)
                            .CreateOutingFromRoundAsync(roundGame.GolfOutingRound.PlayerRounds.FirstOrDefault(round=>round.PlayerCustomerId == player?.PlayerCustomerProfile?.CustomerId));
                    }
                    else
                    {
                        ReportingUtil.ReportException(ex, "Failed to fetch outing round for round user was not removed from");
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Converts a selected item into the round challenge configuration that SaveRoundSetupState
        /// stores. The amount is the item's total challenge amount, not a per-stage value.
        /// </summary>
        protected ChallengeConfigurationBase BuildChallengeConfiguration(SideGameTemplateVariantItem variantItem)
        {
            return new RoundChallengeConfiguration
            {
                ChallengeAmount = variantItem.TotalChallengeAmount,
                SideGameTemplateVariantId = variantItem.TemplateVariantId,
                CurrencyCode = Currency.CompetitionCurrency,
                ChallengeTitle = variantItem.DisplayName,
                ChallengeSubTitle = variantItem.Name
            };
        }

        /// <summary>
        /// Turns a template summary into a list item. If a variant of that template is already
        /// selected, its existing parent item is reused so the item's flags and references survive
        /// a rebuild. Otherwise a new unselected item is created with a click handler and variant
        /// items sorted by DisplayOrder, highest first. In both cases Selected reflects whether a
        /// selected variant exists.
        /// </summary>
        protected SideGameTemplateItem GetSideGameItem(SideGameTemplateSummary sideGame)
        {
            var sideGameVariantItem = GetSelectedSideGameVariant(sideGame.SideGameTemplateId);

            var sideGameItem = sideGameVariantItem?.SideGameItem;
            if (sideGameItem == null)
            {
                // The icon URL is written back onto the summary data before it is wrapped.
                sideGame.IconUrl = sideGame?.GetIconUrl();

                sideGameItem = new SideGameTemplateItem {
                    Data = sideGame,
                    Clickable = true,
                    Selected = false,
                    Status = SideGameItemStatus.Unselected
                };

                // The delegate captures this item instance, so clicks act on the same object the
                // list displays.
                sideGameItem.Click = () => OnSideGameClicked(sideGameItem);

                sideGameItem.Variants = sideGame?.SideGameTemplateVariants?.Select(x => GetSideGameVariantItem(sideGameItem, x))
                    .OrderByDescending(x => x.Data.DisplayOrder)
                    .ToList();
            }

            sideGameItem.Selected = sideGameVariantItem is not null;

            return sideGameItem;
        }

        /// <summary>
        /// Builds a clickable, unselected variant item titled with its template's name. It holds
        /// its parent through a WeakReference, so the variant alone does not keep the template item
        /// alive.
        /// </summary>
        protected SideGameTemplateVariantItem GetSideGameVariantItem(SideGameTemplateItem sideGameItem, SideGameTemplateVariantSummary sideGameVariant)
        {
            var sideGameVariantItem = new SideGameTemplateVariantItem
            {
                DisplayName = sideGameItem.Name,
                Data = sideGameVariant,
                Clickable = true,
                Selected = false,
                IconUrl = sideGameItem?.IconUrl,

                SideGameItemRef = new WeakReference<SideGameTemplateItem>(sideGameItem)
            };

            sideGameVariantItem.Click = () => OnSideGameVariantClicked(sideGameVariantItem);

            return sideGameVariantItem;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A click on a selected template opens an Edit, Remove and Cancel sheet. A click on an
        /// unselected template is refused with an alert if its category already has a pick.
        /// Otherwise the item is handed to the detail screen. A selected template with no matching
        /// selected variant does nothing.
        /// </summary>
        protected void OnSideGameClicked(SideGameTemplateItem sideGameItem)
        {
            if (sideGameItem.Selected)
            {
                var sideGameVariantItem = GetSelectedSideGameVariant(sideGameItem.TemplateId);
                if (sideGameVariantItem != null)
                {
                    var alertModel = new Alert.Builder()
                       .SetStyle(AlertStyle.Sheet)
                       .AddAction(TextResource.DialogActionEdit, AlertActionStyle.Default, e => {
                           UpdateSideGameDetail(sideGameItem);
                       })
                       .AddAction(TextResource.SideGamesRemoveGameTitle, AlertActionStyle.Destructive, e => {
                           UnselectSideGameItem(sideGameVariantItem);
                       })
                       .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                       .Build();

                    PresentAlert(alertModel);
                    return;
                }   
            }
            else
            {
                // Enforces one pick per category: any selected item in the same category blocks
                // the new one.
                if (SelectedSideGameItems.Any(x => x.SideGameItem.Value.SideGameCategory == sideGameItem.Value.SideGameCategory))
                {
                    var title = string.Format(TextResource.SideGameLimitSelectionTitle, SideGameTemplateUtil.GetCategoryName(sideGameItem.Value.SideGameCategory));

                    var alertModel = new Alert.Builder()
                       .SetTitle(title)
                       .SetMessage(TextResource.SideGameLimitSelectionMessage)
                       .AddAction(TextResource.DialogActionOK, AlertActionStyle.Default, null)
                       .Build();

                    PresentAlert(alertModel);
                    return;
                }

                // The DataContainer carries the template item to the detail screen about to be
                // shown.
                DataContainer.Put(sideGameItem, true);

                this.RunOnUiThread(ViewManager.ShowSideGameDetail);
            }
        }

        /// <summary>
        /// Hands the same template item to the update variant of the detail screen.
        /// </summary>
        protected void UpdateSideGameDetail(SideGameTemplateItem sideGameItem)
        {
            DataContainer.Put(sideGameItem, true);

            this.RunOnUiThread(ViewManager.ShowUpdateSideGameDetail);
        }

        protected void OnSideGameVariantClicked(SideGameTemplateVariantItem sideGameVariantItem)
        {
            SelectSideGameItem(sideGameVariantItem);
        }

        /// <summary>
        /// Makes this variant the only selected one among its template's variants and replaces any
        /// earlier pick for the same template. It disables the other templates in the category,
        /// then redraws the row and the selected list.
        /// </summary>
        protected void SelectSideGameItem(SideGameTemplateVariantItem sideGameVariantItem)
        {
            foreach (var variant in sideGameVariantItem?.SideGameItem?.Variants)
            {
                variant.Selected = false;
            }

            sideGameVariantItem.Selected = true;
            sideGameVariantItem.SideGameItem.Status = SideGameItemStatus.Selected;
            sideGameVariantItem.WithSideGameItem(x => { x.Selected = true;});

            // Removing by template id before adding keeps one variant per template in the
            // selection.
            SelectedSideGameItems.RemoveAll(x => x.SideGameItem.TemplateId == sideGameVariantItem.SideGameItem.TemplateId);
            SelectedSideGameItems.Add(sideGameVariantItem);

            var group = SideGameGroups.FirstOrDefault(x => x.Title.Equals(SideGameTemplateUtil.GetCategoryName(sideGameVariantItem.SideGameItem.Value.SideGameCategory), StringComparison.InvariantCultureIgnoreCase));
            if (group != null)
            {
                foreach (var sideGameTemplateItem in group.Items)
                {
                    if (sideGameTemplateItem.TemplateId != sideGameVariantItem.SideGameItem.TemplateId)
                    {
                        //Disables Mechanism to you ONLY one (1) game per game type
                        sideGameTemplateItem.Status = SideGameItemStatus.Disable;
                    }                    
                }
            }

            OnSideGameItemUpdated(sideGameVariantItem.SideGameItem);
        }

        /// <summary>
        /// Clears the variant's and its template's selection, resets every template in the category
        /// to Unselected so the category can be picked again, and drops the variant from the
        /// selection by its variant id.
        /// </summary>
        protected void UnselectSideGameItem(SideGameTemplateVariantItem sideGameVariantItem)
        {
            sideGameVariantItem.Selected = false;
            sideGameVariantItem.WithSideGameItem(x => { x.Selected = false; });

            var group = SideGameGroups.FirstOrDefault(x => x.Title.Equals(SideGameTemplateUtil.GetCategoryName(sideGameVariantItem.SideGameItem.Value.SideGameCategory), StringComparison.InvariantCultureIgnoreCase));
            if (group != null)
            {
                foreach (var sideGameTemplateItem in group.Items)
                {
                    sideGameTemplateItem.Status = SideGameItemStatus.Unselected;
                }
            }

            SelectedSideGameItems.RemoveAll(x => x.TemplateId == sideGameVariantItem.TemplateId);

            OnSideGameItemUpdated(sideGameVariantItem.SideGameItem);
        }

        /// <summary>
        /// Redraws only when the item's position is found. An item missing from the groups causes
        /// no view call.
        /// </summary>
        protected void OnSideGameItemUpdated(SideGameTemplateItem sideGameItem)
        {
            var pos = GetSideGameItemPosition(sideGameItem);
            if (pos != null)
            {
                this.RunOnUiThread(() => {
                    ViewManager.RefreshSideGameItem(sideGameItem, pos);
                    ViewManager.RefreshSelectedSideGameItems();
                });
            }
        }

        /// <summary>
        /// Looks up the selected variant by template id, so it returns whichever variant of that
        /// template is picked, or null.
        /// </summary>
        protected SideGameTemplateVariantItem GetSelectedSideGameVariant(long sideGameTemplateId)
        {
            return SelectedSideGameItems?.FirstOrDefault(x => x.TemplateId == sideGameTemplateId);
        }

        /// <summary>
        /// Returns the first position whose template id matches, built as row then section. Empty
        /// groups are skipped, and the result is null when the groups are not loaded or no item
        /// matches.
        /// </summary>
        protected IndexPath GetSideGameItemPosition(SideGameTemplateItem sideGameItem)
        {
            if (SideGameGroups == null)
            {
                return null;
            }

            for (int groupPos = 0; groupPos < SideGameGroups.Count; ++groupPos)
            {
                var group = SideGameGroups[groupPos];
                if (group.IsEmpty)
                {
                    continue;
                }

                for (int itemPos = 0; itemPos < group.Items.Count; ++itemPos)
                {
                    if (group.Items[itemPos]?.TemplateId == sideGameItem?.TemplateId)
                    {
                        return new IndexPath(itemPos, groupPos);
                    }
                }
            }

            return null;
        }


        #endregion

        /// <summary>
        /// Treats two variant summaries as equal when their variant ids match. Two nulls are equal
        /// and a null never equals a non-null. This lets stored summaries match freshly loaded
        /// ones.
        /// </summary>
        private class SideGameTemplateVariantComparer : IEqualityComparer<SideGameTemplateVariantBase>
        {            
            public bool Equals(SideGameTemplateVariantBase lhs, SideGameTemplateVariantBase rhs)
            {
                if (ReferenceEquals(lhs, rhs))
                {
                    return true;
                }

                if (lhs == null || rhs == null)
                {
                    return false;
                }

                return lhs.SideGameTemplateVariantId == rhs.SideGameTemplateVariantId;
            }

            public int GetHashCode(SideGameTemplateVariantBase obj)
            {
                return obj.SideGameTemplateVariantId.GetHashCode();
            }
        }
    }
}
