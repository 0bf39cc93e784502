/*
 * Loads a competition's leaderboard and turns it into the row list a live-leaderboard view
 * displays, or offers a join flow when there are no entries yet. Load pushes LoadAsync onto a
 * background task, which fetches the competition detail and then the first page of entries for its
 * first division and round. BuildLeaderboardItemsAsync converts the entries into rows through
 * GetLeaderboardItemAsync and caches them in the favorites and fullItems fields. The two reorder
 * methods later re-sort those cached rows without fetching again. All view updates are marshalled
 * through RunOnUiThread, and favourite toggles and joining a competition both end by calling Load
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Social.Services;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LiveLeaderboardViewModel : BaseViewModel
    {
        #region Private Fields

        private ILiveLeaderboardViewManager ViewManager { get; set; }
        private ICompetitionsService CompetitionsService { get; set; }
        private ICompetitionLeaderboardsService CompetitionLeaderboardsService { get; set; }
        private CyleRa.Social.Media.IBitmapPhotoRepository PhotoRepository { get; set; }
        /// <summary>
        /// Sort direction for the favourites section. True means ascending by position. It is kept
        /// across reloads, so a rebuilt list keeps the direction the user last picked.
        /// </summary>
        private bool orderFavorite = true;
        /// <summary>
        /// Sort direction for the full-leaderboard section. It starts ascending and follows the
        /// same rules as orderFavorite.
        /// </summary>
        private bool orderFullList = true;
        private List<IndividualLeaderBoardEntryBase> leaderboard;
        /// <summary>
        /// Cached, already sorted rows from the last build. OrderFavoriteLeaderboard and
        /// OrderFullListLeaderboard re-sort these lists and redraw from them without calling any
        /// service. favorites is set to null when no entry is favourited.
        /// </summary>
        private List<LeaderboardItem> favorites;
        private List<LeaderboardItem> fullItems;
        /// <summary>
        /// Set by ShowEditProfile. The next load that takes the empty-leaderboard path then pushes
        /// the rebuilt join items to the view and clears the flag.
        /// </summary>
        protected bool isBackFromEditProfile = false;
        #endregion

        #region Properties

        public bool IsVirtualComp { get; set; }
        public bool HasLinkedHandicap { get; set; }
        public CompetitionDetail Competition { get; set; }
        private List<BaseJoinCompItem> JoinCompItems { get; set; }

        /// <summary>
        /// Picks the score column header and scorecard total label. Every format other than Stroke
        /// is labelled as points.
        /// </summary>
        private bool IsStrokeFormat => Competition.GameFormat == GameFormat.Stroke;

        public CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessGolfer AccessGolferInfo { get; set; }

        public bool ShowHandicap { get; set; }

        #endregion
        
        /// <summary>
        /// Both values go straight to the leaderboard request. With itemsPerPage at int.MaxValue, a
        /// single request asks for the whole board.
        /// </summary>
        private int currentPage = 1;
        private int itemsPerPage = int.MaxValue;
        
        public LiveLeaderboardViewModel(ILiveLeaderboardViewManager viewManager,
            ICompetitionsService competitionsService,
            ICompetitionLeaderboardsService competitionLeaderboardsService,
            CyleRa.Social.Media.IBitmapPhotoRepository photoRepository)
            : base(viewManager)
        {

            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            CompetitionLeaderboardsService = competitionLeaderboardsService ?? throw new ArgumentNullException(nameof(competitionLeaderboardsService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
        }

        public void Initialize()
        {
        }
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Fire-and-forget: the caller returns at once, and LoadAsync reports results and errors
        /// only through the view manager and HandleError.
        /// </summary>
        public void Load() => Task.Run(LoadAsync);

        /// <summary>
        /// Shows the busy state, loads everything, and clears busy again. Both catch blocks swallow
        /// the exception after HandleError, so IsBusy(false) is reached on success and on failure.
        /// </summary>
        protected async Task LoadAsync()
        {
            IsBusy(true);

            try
            {
                // A positive id selects the competition by numeric id. Zero or a negative id falls
                // back to looking it up by search code.
                if (ViewManager.CompetitionId > 0)
                {
                    Competition = await CompetitionsService.GetCompetitionDetailAsync((int)ViewManager.CompetitionId);
                }
                else
                {
                    Competition = await CompetitionsService.GetCompetitionDetailAsync(ViewManager.CompetitionSearchCode);
                }
                IsVirtualComp = Competition.CompetitionType == CompetitionType.Virtual;

                // Only the first division and first round are requested. Competition must
                // therefore have at least one of each, or indexing throws and the outer catch
                // reports it.
                var leaderboardResult = await CompetitionLeaderboardsService.GetCompetitionLeaderboardAsync(Competition.CompetitionId, Competition.Divisions[0].DivisionId,                 
                    Competition.Rounds[0].CompetitionRoundId,currentPage, itemsPerPage);
                
                leaderboard = leaderboardResult?.Items?.ToList();
                
                if (leaderboard != null && leaderboard.Count > 0)
                {
                    var items = await BuildLeaderboardItemsAsync(leaderboard);

                    // A load-more row is appended only when the page came back exactly full. That
                    // signals more entries may exist beyond this page.
                    if (leaderboard.Count == itemsPerPage)
                    {
                        items.Add(new LeaderboardLoadMore());
                    }
                    RunOnUiThread(() =>
                    {
                        ViewManager.ShowEmptyLeaderboardMessage(false, false);
                        ViewManager.LeaderboardResponse(Competition, items);
                    });
                }
                else
                {
                    // No entries yet, so the view gets the join flow instead of rows. The profile,
                    // social profile, access-golfer and linked-handicap lookups are started
                    // together and awaited as a group.
                    var handicapEnabled = await LinkedHandicapUtil.IsLinkedHandicapEnabled();
                    ShowHandicap = handicapEnabled;
                    IAuthenticationService authenticationService = Locator.Get<IAuthenticationService>();
                    ISocialProfileService socialProfileService = Locator.Get<ISocialProfileService>();
                    var userProfileTask = authenticationService.GetUserProfileAsync(false);
                    var socialProfileTask = socialProfileService.GetSocialProfile(false);
                    var accessGolferTask = LinkedHandicapUtil.GetCustomerAccessGolferAsync();
                    var isLinkedTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();
                   
                    try
                    {
                        await Task.WhenAll(userProfileTask, socialProfileTask, accessGolferTask, isLinkedTask
                            );

                        var userProfile = userProfileTask.Result;
                        var socialProfile = socialProfileTask.Result;
                        AccessGolferInfo = accessGolferTask.Result;
                        bool isLinkedHandicapEnabled = isLinkedTask.Result;
                        // The two callbacks let the join items open the profile editor or confirm
                        // entry. The view can call them later, long after this load finishes.
                        JoinCompItems = Competition.GetJoinCompItems(socialProfile, userProfile, AccessGolferInfo,
                            () => ShowEditProfile(), () => ConfirmJoinCompetition(), isLinkedHandicapEnabled);
                        if (isBackFromEditProfile)
                        {
                            RunOnUiThread(() =>
                            {
                                ViewManager.UpdateJoinCompetitionModel(JoinCompItems);
                            });
                            isBackFromEditProfile = false;
                        }

                        RunOnUiThread(()=>
                        {
                            // The second argument tells the view whether the competition still
                            // accepts entries. The view can then decide whether to offer joining
                            // alongside the empty message.
                            ViewManager.ShowEmptyLeaderboardMessage(true, Competition.IsAcceptingEntries());
                        });
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            IsBusy(false);
        }

        public void LoadMore() => Task.Run(LoadMoreAsync);

        /// <summary>
        /// This class's version completes at once without loading anything.
        /// </summary>
        protected virtual Task LoadMoreAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the rows for the view. If any entry is favourited, a "MY FAVORITES" title, a
        /// header and the favourite rows come first. Then a "FULL LEADERBOARD" title, a header and
        /// every entry follow, so favourites appear in both sections.
        /// </summary>
        protected virtual async Task<List<BaseLeaderboardItem>> BuildLeaderboardItemsAsync(List<IndividualLeaderBoardEntryBase> leaderboard)
        {
            var items = new List<BaseLeaderboardItem>();
            var leaderboardTasks = new List<Task>();

            LeaderboardHeaderItem playersHeaderOrderFavorite = new LeaderboardHeaderItem
            {
                OrderAsc = orderFavorite,
                OderingListAction = OrderFavoriteLeaderboard,
                PosHeaderValue = "POS",
                PlayerHeaderValue = "PLAYER",
                ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                ThruHeaderValue = "THRU"
            };

            // The header's ordering action points back to OrderFavoriteLeaderboard. Tapping it
            // re-sorts the cached favourites rather than reloading.
            if (leaderboard.Any(x => x.IsFavorited == true))
            {
                items.Add(new LeaderboardTitleItem { Title = "MY FAVORITES" });
                items.Add(playersHeaderOrderFavorite);

                leaderboardTasks = new List<Task>();
                favorites = new List<LeaderboardItem>();
                foreach (var item in leaderboard.Where(x => x.IsFavorited == true))
                {
                    // Each row is built concurrently. The continuation keeps only non-null
                    // results, so entries that are not individual entries are dropped. Completion
                    // order is arbitrary, which is why the list is sorted only after WhenAll.
                    var leaderboardTask = GetLeaderboardItemAsync(item)
                        .ContinueWith(completeTask =>
                        {
                            if (completeTask?.Result != null)
                            {
                                if (favorites == null) favorites = new List<LeaderboardItem>();
                                lock (items) favorites.Add(completeTask.Result);
                            }
                        });

                    leaderboardTasks.Add(leaderboardTask);
                }

                await Task.WhenAll(leaderboardTasks);
                favorites = OrderLeaderboardItems(favorites, orderFavorite);

                items.AddRange(favorites);
            }
            else
            {
                // Clearing the cache here stops the reorder methods from redrawing a favourites
                // section that no longer exists.
                favorites = null;
            }            
            LeaderboardHeaderItem playersHeaderFullList = new LeaderboardHeaderItem
            {
                OrderAsc = orderFullList,
                OderingListAction = OrderFullListLeaderboard,
                PosHeaderValue = "POS",
                PlayerHeaderValue = "PLAYER",
                ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                ThruHeaderValue = "THRU"
            };

            items.Add(new LeaderboardTitleItem { Title = "FULL LEADERBOARD" });
            items.Add(playersHeaderFullList);

            leaderboardTasks = new List<Task>();
            List<LeaderboardItem> intermediateItemList = new List<LeaderboardItem>();
            
            // The full list is built from every entry, favourites included, in the same concurrent
            // way as the favourites section.
            foreach (var item in leaderboard)
            {
                var leaderboardTask = GetLeaderboardItemAsync(item)
                    .ContinueWith(completeTask =>
                    {
                        if (completeTask?.Result != null)
                        {
                            lock (items) intermediateItemList.Add(completeTask.Result);
                        }
                    });

                leaderboardTasks.Add(leaderboardTask);
            }

            await Task.WhenAll(leaderboardTasks);
            fullItems = intermediateItemList.Where(x => x != null).ToList();
            // The result is cached in fullItems so OrderFullListLeaderboard can re-sort it later
            // without refetching.
            fullItems = OrderLeaderboardItems(fullItems, orderFullList);
            
            items.AddRange(fullItems);

            return items;
        }

        /// <summary>
        /// Turns one entry into a display row and wires its tap, favourite and avatar. Only
        /// IndividualLeaderBoardEntryBase entries produce a row; anything else returns null and is
        /// skipped by the caller.
        /// </summary>
        protected virtual async Task<LeaderboardItem> GetLeaderboardItemAsync(LeaderBoardEntryBase item)
        {
            if (item is IndividualLeaderBoardEntryBase leaderboardEntry)
            {
                var itemLeaderBoard = LeaderboardItemUtil.GetLeaderboardItem(Competition, leaderboardEntry);
                itemLeaderBoard.Click = () => ScorecardAction(leaderboardEntry);
                // The favourite action passes the opposite of the entry's current state. Tapping a
                // favourited player therefore removes them, and tapping any other player adds
                // them.
                itemLeaderBoard.FavoriteAction = () => FavouriteAction(leaderboardEntry.PlayerProfile.CustomerId, !item.IsFavorited);
                itemLeaderBoard.ImageUrl = PhotoRepository.GetPhotoWebUrl(leaderboardEntry.PlayerProfile?.AvatarUri ?? string.Empty);
                
                var customerProfileService = Locator.Get<ICustomerProfileService>();
                // The handicap prefix is set only when the player profile has a customer id.
                // Otherwise Hcp keeps whatever GetLeaderboardItem produced.
                if (leaderboardEntry?.PlayerProfile?.CustomerId != null)
                {
                    // Each row makes its own profile request plus two linked-handicap lookups, all
                    // started together. A board of N players therefore issues N profile requests
                    // at once.
                    var customerProfileSummaryTask = customerProfileService.GetCustomerProfileAsync(leaderboardEntry.PlayerProfile.CustomerId.ToString());
                    var isLinkedHandicapEnabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();
                    var getHandicapLabelTask = LinkedHandicapUtil.GetHandicapLabelAsync();
                    
                    await Task.WhenAll(isLinkedHandicapEnabledTask, getHandicapLabelTask, customerProfileSummaryTask);
                    
                    var customerProfileSummary = customerProfileSummaryTask.Result;
                    bool isLinkedHandicapEnabled = isLinkedHandicapEnabledTask.Result;
                    string handicapLabel = getHandicapLabelTask.Result;
                    
                    // With linked handicaps enabled and the primary handicap's provider id equal
                    // to 3, the row is marked linked and prefixed "CH:". Every other case uses the
                    // label from GetHandicapLabelAsync, so a label of "HCP" with a value of 12
                    // gives "HCP: 12".
                    if (isLinkedHandicapEnabled && customerProfileSummary?.PrimaryHandicap?.HandicapProviderId == 3)
                    {
                        itemLeaderBoard.HasLinkedHandicap = true;
                        itemLeaderBoard.Hcp = $"CH: {itemLeaderBoard.Hcp}";
                    }
                    else
                    {
                        itemLeaderBoard.HasLinkedHandicap = false;
                        itemLeaderBoard.Hcp = $"{handicapLabel}: {itemLeaderBoard.Hcp}";
                    }
                }
                
                return itemLeaderBoard;
                
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Used as the join items' confirm callback. It runs the join on a background task so the
        /// calling UI code is not blocked.
        /// </summary>
        protected void ConfirmJoinCompetition()
        {
            Task.Run(ConfirmJoinCompetitionAsync);
        }

        /// <summary>
        /// Sets the flag before opening the editor, so the next empty-board load refreshes the join
        /// items the view already shows.
        /// </summary>
        protected void ShowEditProfile()
        {
            isBackFromEditProfile = true;
            RunOnUiThread(() =>
            {
                ViewManager.ShowEditProfile();
            });
        }

        /// <summary>
        /// Enters the competition in its default division and reloads. IsLoading is reset and the
        /// bottom sheet dismissed whether the request succeeded or failed.
        /// </summary>
        protected async Task ConfirmJoinCompetitionAsync()
        {
            IsLoading = true;
            try
            {
                var defaultDivision = Competition.GetDefaultDivision();
                var joinRequest = new EnterCompetitionRequest { JoinCode = Competition.JoinCode };
                await Locator.Get<ICompetitionEntriesService>()
                    .CreateCompetitionEntryAsync(Competition.CompetitionId, defaultDivision?.DivisionId ?? 0, joinRequest);
                // Load is not awaited. The analytics event is reported while the reload runs in
                // the background.
                Load();
                AnalyticsFactory.ReportCompetitionJoined(Competition);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            IsLoading = false;
            RunOnUiThread(() => ViewManager.DismissBottomSheet());

        }
        /// <summary>
        /// Header callback for the favourites section. It stores the new direction, re-sorts only
        /// the cached favourites, and redraws both sections. The full list is reused in its current
        /// order. The rebuilt list carries no load-more row.
        /// </summary>
        protected virtual void OrderFavoriteLeaderboard(bool orderAsc)
        {
            orderFavorite = orderAsc;
            var items = new List<BaseLeaderboardItem>();
            
            LeaderboardHeaderItem playersHeaderOrderFavorite = new LeaderboardHeaderItem
            {
                OrderAsc = orderFavorite,
                OderingListAction = OrderFavoriteLeaderboard,
                PosHeaderValue = "POS",
                PlayerHeaderValue = "PLAYER",
                ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                ThruHeaderValue = "THRU"
            };
            
            // Each section is added only when its cache holds rows. After a build with no
            // favourites, favorites is null and the section is left out.
            if (favorites?.Count > 0)
            {
                items.Add(new LeaderboardTitleItem { Title = "MY FAVORITES" });
                items.Add(playersHeaderOrderFavorite);
                
                favorites = OrderLeaderboardItems(favorites, orderAsc);
                items.AddRange(favorites);
            }

            if (fullItems?.Count > 0)
            {
                LeaderboardHeaderItem playersHeaderFullList = new LeaderboardHeaderItem
                {
                    OrderAsc = orderFullList,
                    OderingListAction = OrderFullListLeaderboard,
                    PosHeaderValue = "POS",
                    PlayerHeaderValue = "PLAYER",
                    ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                    ThruHeaderValue = "THRU"
                };

                items.Add(new LeaderboardTitleItem { Title = "FULL LEADERBOARD" });
                items.Add(playersHeaderFullList);
                items.AddRange(fullItems);
            }
            RunOnUiThread(() =>
            {
                ViewManager.LeaderboardResponse(Competition, items);
            });
    
            IsBusy(false);

        }

        /// <summary>
        /// Splits rows into four groups and concatenates them: scored rows sorted by position, then
        /// unscored, then disqualified, then withdrawn. Every row lands in exactly one group.
        /// Withdrawn wins over disqualified, and both win over unscored. Only the scored group is
        /// sorted; the others keep their incoming order.
        /// </summary>
        private List<LeaderboardItem> OrderLeaderboardItems(List<LeaderboardItem> items, bool orderAsc)
        {
            var itemsByPostion = items.Where(x => x.Disqualified == false && x.Withdrawn == false && x.Unscored == false).ToList(); 
            var dqplayers = items.Where(x => x.Disqualified == true && x.Withdrawn == false).ToList();
            var wdplayers = items.Where(x => x.Withdrawn).ToList();
            // An unscored row that is also disqualified or withdrawn is removed here, so it
            // appears only in the disqualified or withdrawn group.
            var unscored = items.Where(x => x.Unscored)
                .Where(x => !dqplayers.Any(d => x == d))
                .Where(x => !wdplayers.Any(w => x == w)).ToList();

            // Example: scored positions 3, 1, 2 plus one withdrawn row. Ascending gives 1, 2, 3,
            // withdrawn; descending gives 3, 2, 1, withdrawn.
            if (orderAsc)
                 itemsByPostion = itemsByPostion.OrderBy(x => x.Position).ToList();
            else
                 itemsByPostion = itemsByPostion.OrderByDescending(x => x.Position).ToList();
            
            // The incoming list is cleared and refilled in place, and that same instance is
            // returned. The groups were copied with ToList first, so clearing does not lose them.
            items.Clear();
            items.AddRange(itemsByPostion);
            items.AddRange(unscored);
            items.AddRange(dqplayers);
            items.AddRange(wdplayers);

            return items;
        }

        /// <summary>
        /// Header callback for the full-leaderboard section. It mirrors OrderFavoriteLeaderboard:
        /// it stores the direction, re-sorts only fullItems, and redraws with the favourites kept
        /// in their current order.
        /// </summary>
        protected virtual void OrderFullListLeaderboard(bool orderAsc)
        {
            orderFullList = orderAsc;
            var items = new List<BaseLeaderboardItem>();
            
            LeaderboardHeaderItem playersHeaderOrderFavorite = new LeaderboardHeaderItem
            {
                OrderAsc = orderFavorite,
                OderingListAction = OrderFavoriteLeaderboard,
                PosHeaderValue = "POS",
                PlayerHeaderValue = "PLAYER",
                ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                ThruHeaderValue = "THRU"
            };
            
            if (favorites?.Count > 0)
            {
                items.Add(new LeaderboardTitleItem { Title = "MY FAVORITES" });
                items.Add(playersHeaderOrderFavorite);
                items.AddRange(favorites);
            }
            
            if (fullItems?.Count > 0)
            {
                LeaderboardHeaderItem playersHeaderFullList = new LeaderboardHeaderItem
                {
                    OrderAsc = orderFullList,
                    OderingListAction = OrderFullListLeaderboard,
                    PosHeaderValue = "POS",
                    PlayerHeaderValue = "PLAYER",
                    ToParHeaderValue = IsStrokeFormat ? "TO PAR" : "POINTS",
                    ThruHeaderValue = "THRU"
                };

                items.Add(new LeaderboardTitleItem { Title = "FULL LEADERBOARD" });
                items.Add(playersHeaderFullList);
                
                fullItems = OrderLeaderboardItems(fullItems, orderAsc);
                items.AddRange(fullItems);
            }
            RunOnUiThread(() =>
            {
                ViewManager.LeaderboardResponse(Competition, items);
            });
    
            IsBusy(false);
        }

        /// <summary>
        /// Row tap handler. It shows the view's busy state on the UI thread, then builds the
        /// scorecard on a background task.
        /// </summary>
        protected virtual void ScorecardAction(IndividualLeaderBoardEntryBase item)
        {
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(true);
            });
            
            Task.Run(() => ShowScorecardActionAsync(item));
            
        }

        /// <summary>
        /// Builds a scorecard provider and summary for one player and asks the view to show them.
        /// Busy is cleared after the try block, so it runs even when building the scorecard throws.
        /// </summary>
        protected virtual void ShowScorecardActionAsync(IndividualLeaderBoardEntryBase item)
        {
                try
                {
                    // When Competition is null, handicap use defaults to true.
                    IRoundScorecardProvider scorecardProvider = RoundScorecardProviderFactory.Create(item, Competition?.IsHandicapEnabled() ?? true);
                    PlayerInfo player = new PlayerInfo()
                    {
                        TotalLabel = IsStrokeFormat ? TextResource.StrokesScore.ToUpperInvariant() : TextResource.PointsScore.ToUpperInvariant(),
                        Position = LeaderboardEntryUtil.GetPositionLabel(Competition, item),
                        Thru = item.ThruHole?.ToString() ?? string.Empty,
                        Total = item.GetTotal(),
                        ToPar = item.NetToPar ?? 0
                    };
                    RunOnUiThread(() =>
                    {
                        ViewManager.ShowPlayerScorecard(scorecardProvider, player);
                    });
                }
                catch (Exception ex)
                {
                    var message = ex.Message;
                }

                RunOnUiThread(() =>
                {
                    ViewManager.IsBusy(false);
                });
        }

        /// <summary>
        /// Shows whatever JoinCompItems the last empty-board load built. Before such a load it
        /// passes null.
        /// </summary>
        public virtual void ShowJoinCompetition()
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowJoinCompetition(JoinCompItems);
            });
        }

        /// <summary>
        /// Row favourite callback. The service call and the reload run on a background task.
        /// </summary>
        protected virtual void FavouriteAction(Guid customerId, bool favourite)
        {
            Task.Run(() => HandleFavouriteActionAsync(customerId,favourite));
        }

        /// <summary>
        /// Adds or removes the player as a favourite for this competition, then reloads so both
        /// sections reflect the change. Failures go to HandleError and skip the reload.
        /// </summary>
        protected virtual async Task HandleFavouriteActionAsync(Guid customerId, bool favourite)
        {
            // Paging restarts from the first page, since the reload rebuilds the whole list.
            currentPage = 1;
            if (favourite)
            {
                try
                {
                    var request = new CreateCompetitionFavoriteGolferRequest { PlayerCustomerId = customerId };
                    await CompetitionLeaderboardsService.AddFavoriteGolferAsync(Competition.CompetitionId, request);
                    Load();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }

            }
            else
            {
                try
                {
                    await CompetitionLeaderboardsService.RemoveFavoriteGolferAsync(Competition.CompetitionId, customerId.ToString());
                    Load();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }
        }
        /// <summary>
        /// Builds an HTML body explaining the scoring format and tie breakers, then shows it with
        /// the format's name as the title. Only Stroke and Multiplier get a format paragraph; any
        /// other format shows the tie-breaker text alone.
        /// </summary>
        public void ShowCompetitionFormatInfo()
        {
            var title = Competition.GameFormat.GetName();

            string message = "<body style='font-size: 17px;'> ";

            switch (Competition.GameFormat)
            {
                case GameFormat.Stroke:
                    message += "<p>Stroke play is a classic competition format where each golfer counts the strokes used to complete the play of each hole, reduces strokes based on their handicap and hole stroke index, then adds up the total number of those strokes at the end of the round for their score. Their score is then compared to the other golfers and ranked lowest strokes to highest strokes.</p>";
                    break;

                // Multiplier competitions are explained to the user with the Stableford points
                // table below.
                case GameFormat.Multiplier:
                    message += "<p>Stableford competition is a common variation on stroke play where each golfer counts the strokes used to complete the play of each hole, reduces strokes based on their handicap and hole stroke index, then is given points for each hole based on the system below.</p>";
                    message += "<ul>";
                    message += "<li>Double Bogey or Worse = 0 points</li>";
                    message += "<li>Bogey = 1 point</li>";
                    message += "<li>Par = 2 points</li>";
                    message += "<li>Birdie = 3 points</li>";
                    message += "<li>Eagle =  4 points</li>";
                    message += "<li>Albatross = 5 points</li>";
                    message += "</ul>";
                    break;
            }
            message += "<br/>";

            message += "<b>Tie Breakers</b>";
            message += "<br/>";
            message += "<br/>";
            message += "<p>In the event of a tie, we will use a series of criteria to determine a winner. All golfers with an identical score will be compared with the following tie breakers until a single winner is determined. If 2 or more golfers are still tied after the first tiebreaker it will continue to escalate to the final tie breaker.</p>";
            message += "1. Lowest net score on holes 10 - 18";
            message += "<br/>";
            message += "2. Lowest net score on holes 13 - 18";
            message += "<br/>";
            message += "3. Lowest net score on holes 16 - 18";
            message += "<br/>";
            message += "4. Lowest net score on hole 18";
            message += "</body>";

            RunOnUiThread(() =>
            {
                ViewManager.ShowCompetitionFormatInfo(title, message);
            });
        }

        /// <summary>
        /// Maps a format to its display name. Formats other than the three listed return an empty
        /// string.
        /// </summary>
        public string GetGameFormatName(GameFormat gameFormat)
        {
            switch (gameFormat)
            {
                case GameFormat.Stroke: return "Stroke Play";
                case GameFormat.Multiplier: return "Points";
                case GameFormat.MatchPlay: return "Match Play";
            }

            return string.Empty;
        }
    }
}
