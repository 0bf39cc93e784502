/*
 * Loads side-game challenge data and the signed-in user's profile, turns each game's stages into
 * grouped leaderboard rows, adds an ad row and asks the view manager to redraw. ReloadView runs
 * these steps in a fixed order. First RefreshData fills GamesChallenges and userProfile, then
 * BuildSideGameItems maps them into SideGameItems, then InsertGoogleAdAsync changes that list, and
 * finally UpdateUi runs on the UI thread. The view manager supplies the outing identifiers, the
 * data provider and possibly a side-games task that is already running. Clicking a golfer row
 * builds a scorecard provider and a player summary and passes them back to the view manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.CoursePlay.Models;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Social.Media;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class GamesLeaderboardViewModel : BaseViewModel
    {
        /// <summary>
        /// Set in RefreshData and read in GetLeaderBoardItem to mark the signed-in user's rows;
        /// while it is null, no row is marked.
        /// </summary>
        protected UserProfile userProfile;
        protected IBitmapPhotoRepository PhotoRespository { get; }
        protected IAuthenticationService AuthenticationService { get; }
        /// <summary>
        /// The as-cast yields null when BaseViewManager does not implement
        /// IGamesLeaderboardViewManager.
        /// </summary>
        protected IGamesLeaderboardViewManager ViewManager => BaseViewManager as IGamesLeaderboardViewManager;
        
        public GamesChallenges GamesChallenges { get; protected set; }
        
        public IList<GameLeaderBoardsGroup> SideGameItems { get; protected set; }

        /// <summary>
        /// Set in RefreshData, and true when no provider is available; row clicks read it when
        /// invoked, not when the rows are built.
        /// </summary>
        protected bool UsesHandicapScoring { get; set; }
        
        public GamesLeaderboardViewModel(
            IGamesLeaderboardViewManager viewManager,
            IAuthenticationService authenticationService,
            IBitmapPhotoRepository photoRepository) 
            : base(viewManager)
        {
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            PhotoRespository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
        }

        public void Initialize()
        {
            // Forces a fetch so a cached GamesChallenges value is not reused.
            ReloadView(true);
        }

        public void ReloadView(bool forceFetch = false)
        {
            // The order matters: the ad step needs SideGameItems, which BuildSideGameItems derives
            // from GamesChallenges, so each step depends on the one before it.
            ExecuteLoadingTask(async () =>
            {
                await RefreshData(forceFetch);
                BuildSideGameItems();
                await InsertGoogleAdAsync();
                RunOnUiThread(ViewManager.UpdateUi);
            }, true);
        }

        protected virtual async Task RefreshData(bool forceFetch = false)
        {
            try
            {
                // Both requests start before either is awaited, so they run concurrently. WhenAll
                // throws if either fails, and then userProfile and UsesHandicapScoring keep their
                // previous values.
                var sideGamesDataTask = GetGamesChallenges(forceFetch);
                var userTask = AuthenticationService.GetUserProfileAsync();

                await Task.WhenAll(sideGamesDataTask, userTask);
                // The task has already completed here, so reading Result does not block.
                userProfile = userTask.Result;

				UsesHandicapScoring = ViewManager?.GamesChallengesProvider?.UsesHandicapScoring ?? true;
            }
            catch (Exception ex)
            {
                // The exception is only logged, and ReloadView goes on with whatever
                // GamesChallenges already holds.
                Console.WriteLine($"Exception in {nameof(GamesLeaderboardViewModel)}: {ex.Message}\n{ex.StackTrace}");
            }
        }

        protected virtual async Task GetGamesChallenges(bool forceFetch = false)
        {
            var data = GamesChallenges;
            // Cached data is reused unless nothing is loaded yet or a refresh is forced.
            if (data is null || forceFetch)
            {
                // A task the view manager already holds is awaited instead of issuing a second
                // provider request.
                if (ViewManager.SideGamesTask is null)
                {
                    var outingID = ViewManager.OutingID;
                    var outingRoundID = ViewManager.OutingRoundID;
                    // With no provider, dataTask is null and data keeps its earlier cached value,
                    // which may be null.
                    var dataTask = ViewManager.GamesChallengesProvider?.GetRoundSideGames(outingID, outingRoundID);
                    if(dataTask is not null)
                        data = await dataTask;
                }
                else
                {
                    data = await ViewManager.SideGamesTask;
                }
            }

            GamesChallenges = data;
        }
        
        protected virtual void BuildSideGameItems()
        {
            // Produces one group per side game. The result is null when there are no challenges or
            // no side games, and InsertGoogleAdAsync then skips the ad.
            SideGameItems = GamesChallenges?.SideGames?.Select(GetSideGameItem).ToList();
        }
        
        protected virtual async Task InsertGoogleAdAsync()
        {
            // In the unlikely case that the side games request completes after a user has gone back, return early.
            if (SideGameItems is null)
            {
                return;
            }

            // Use config values from remote if present
            AdConfig adConfig = null;
            // If the lookup or the config fetch fails, the failure is reported and adConfig stays
            // null, so the defaults below apply.
            try
            {
                var remoteConfigService = Locator.Get<IRemoteConfigService>();
                adConfig = await remoteConfigService.GetAdConfigAsync("SideGameLeaderboardAdConfig");
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
            var ageParams = await AdsUtil.GetAgeParams();

            var adItem = new GoogleAdLeaderboardItem(new GoogleAdItem()
            {
                UnitID = adConfig?.UnitID ?? "/AD_NETWORK_CODE/compete_game_leaderboards",
                Height = adConfig?.Height ?? 155,
                AdParams = ageParams
            });

            // With three groups the ad goes to index 1, giving the order group, ad, group, group.
            // With one group it is appended after it. With an empty list the ad becomes the only
            // item.
            if (SideGameItems.Count > 1)
            {
                SideGameItems.Insert(1, adItem);
            }
            else
            {
                SideGameItems.Add(adItem);
            }
        }

        protected virtual void ShowScorecardActionAsync(IndividualLeaderBoardEntryBase item, bool usesHandicapScoring, string title, string subtitle = null)
        {
            try
            {
				// The scorecard provider depends on both the entry and the scoring mode captured
				// when the row was clicked.
				var scorecardProvider = RoundScorecardProviderFactory.Create(item, usesHandicapScoring);

                // Missing values fall back: Thru becomes an empty string when there is no hole,
                // and ToPar becomes 0 when NetToPar is null.
                var playerInfo = new PlayerInfo()
                {
                    TotalLabel = LeaderBoardEntryUtil.GetTotalLabel(item),
                    Position = LeaderBoardEntryUtil.GetPositionLabel(item),
                    Thru = item.ThruHole?.ToString() ?? string.Empty,
                    Total = LeaderBoardEntryUtil.GetTotal(item),
                    ToPar = item.NetToPar ?? 0
                };
                RunOnUiThread(() =>
                {
                    ViewManager.ShowPlayerScorecard(scorecardProvider, playerInfo, title, subtitle);
                });

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the busy indicator below is still cleared.
                var message = ex.Message;
            }

            // Runs whether or not the scorecard was shown.
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(false);
            });
        }
        
        protected GameLeaderBoardsGroup GetSideGameItem(GameChallenge sideGame)
        {
            // Items is null when the side game or its stages are null; otherwise there is one
            // leaderboard per stage.
            var items = sideGame?.GameStages?
                .Select(x => GetLeaderBoardItem(sideGame, x))
                .ToList();

            return new GameLeaderBoardsGroup()
            {
                Items = items
            };
        }

        protected GameLeaderBoardItem GetLeaderBoardItem(GameChallenge sideGame, GameStage leaderBoard)
        {
            // The header row always comes first and carries the game format, so a stage with no
            // entries still shows a header.
            var leaderBoardItems = new List<ViewItem>()
            {
                new GameLeaderBoardEntryHeaderItem()
                {
                    GameFormat = sideGame.GameFormat
                }
            };

            if (leaderBoard?.LeaderBoardEntries is not null)
            {
                foreach (var leaderBoardEntryBase in leaderBoard.LeaderBoardEntries)
                {
                    var photoSmall = PhotoRespository.GetPhotoWebUrl(leaderBoardEntryBase.PlayerProfile?.AvatarUri);

                    // The click closure captures this entry and its stage's name and description.
                    // A row is flagged as the user's when the player's CustomerId text equals the
                    // profile Guid, ignoring case; a missing player profile gives false.
                    leaderBoardItems.Add(new GameLeaderBoardEntryGolferItem()
                    {
                        Data = leaderBoardEntryBase,
                        UserPhotoUrl = photoSmall,
                        Click = () => ShowScorecardActionAsync(leaderBoardEntryBase, UsesHandicapScoring, leaderBoard.Name, leaderBoard.Description),
                        IsAuthenticatedUser = leaderBoardEntryBase?.PlayerProfile?.CustomerId.ToString().Equals(userProfile?.Guid, StringComparison.InvariantCultureIgnoreCase) ?? false,
                        Clickable = true
                    });
                }
            }

            return new GameLeaderBoardItem()
            {
                Data = leaderBoard,
                GameIconUrl = sideGame?.GameIconUrl,
                LeaderBoardItems = leaderBoardItems
            };
        }
    }
}
