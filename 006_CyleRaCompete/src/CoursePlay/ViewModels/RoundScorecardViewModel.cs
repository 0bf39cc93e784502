/*
 * Builds the data behind a golf round scorecard screen: hole header items, one item per player,
 * per-player totals and a players-by-columns matrix of hole scores, with optional out and in
 * subtotal columns. ReloadAsync drives each refresh. It loads the tooltip flag and the scorecard
 * data together, then works out whether the third score column shows and settles the selected
 * group. It then rebuilds every item list from that group and asks the view manager, on the UI
 * thread, to redraw. Hooks such as CreateScoreItem and the Configure methods let subclasses adjust
 * items without changing how the layout is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Features.HandicapLinking;
using System.Reactive;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundScorecardViewModel : BaseViewModel
    {
        protected ICustomerProfileService ProfileService { get; set; }
        /// <summary>
        /// Resolves to null when the base view manager does not implement
        /// IRoundScorecardViewManager, so the calls made through it expect the matching interface.
        /// </summary>
        protected IRoundScorecardViewManager ViewManager => BaseViewManager as IRoundScorecardViewManager;

        protected IBlobCache Cache => BlobCache.LocalMachine;

        /// <summary>
        /// Stays null until GetRoundScorecard succeeds. Once set, it is fetched again only on a
        /// forced refresh.
        /// </summary>
        public RoundScorecard? RoundScorecard { get; protected set; }
        
        public RoundGame? RoundGame { get; protected set; }

        public IList<ViewItem>? HolesItems { get; protected set; }

        public IList<ViewItem>? PlayerItems { get; protected set; }

        public IList<ViewItem>? TotalsItems { get; protected set; }

        /// <summary>
        /// Rows are players in the selected group and columns match HolesItems one to one, subtotal
        /// columns included, so a header and its score cells share a column index.
        /// </summary>
        public Matrix<ViewItem>? ScoresMatrix { get; protected set; }

        /// <summary>
        /// Counts real holes only; the out and in subtotal columns are added on top of this in
        /// BuildHolesItems and BuildScoresMatrix.
        /// </summary>
        public int HoleCount => RoundScorecard?.HoleDetails?.Count ?? 0;

        public ScoringFormat ScoringFormat => RoundScorecard?.ScoringFormat ?? ScoringFormat.Stroke;

        public int ScoresRows => ScoresMatrix?.N ?? 0;

        public int ScoresColumns => ScoresMatrix?.M ?? 0;

        protected bool showToolTip = false;
        protected const string ToolTipKey = "scoreCardToolTipKey";
        protected const string NotificationPromptTimestampKey = "notificationPromptTimestampKey";

        private bool scoredInProvider;
        /// <summary>
        /// Becomes true the first time ScoredInProvider is assigned, whatever the value.
        /// RefreshData uses it so the provider lookup runs once unless a refresh is forced.
        /// </summary>
        protected bool HasSetScoredInProvider { get; private set; }
        public bool ScoredInProvider
        {
            get => scoredInProvider;
            protected set
            {
                HasSetScoredInProvider = true;
                scoredInProvider = value;
            }
        }

        public bool Score1Hidden => false;
        public bool Score2Hidden => !RoundScorecard.UseHandicapScoring;
        /// <summary>
        /// A public field that starts as true and is recomputed by InitializeScore3HiddenAsync on
        /// every reload.
        /// </summary>
        public bool Score3Hidden = true;

        public string TitleText => RoundScorecard?.CompetitionName;

        public string SubtitleText => RoundScorecard?.CourseName;

        protected GroupPlayersScorecard? GroupSelected { get; set; }

        /// <summary>
        /// True only with two or more groups; a null scorecard or group list gives false.
        /// </summary>
        public bool HasGroups => RoundScorecard?.ScorecardsGroups?.Count > 1;

        public string GroupNameText => GroupSelected?.GetGroupName();

        public bool IsMainGroupSelected => GroupSelected?.IsMainGroup ?? false;

        public RoundScorecardViewModel(IRoundScorecardViewManager viewManager,
            ICustomerProfileService profileService) : base(viewManager)
        {
            ProfileService = profileService ?? throw new ArgumentNullException(nameof(profileService));
        }

        public virtual void Initialize()
        {
            ExecuteLoadingTask(() => InitializeAsync());
        }

        public virtual async Task InitializeAsync()
        {
            await ReloadAsync(true);
        }

        public async Task InitializeScore3HiddenAsync()
        {
            // Starts from the format: the third column shows for Stableford. The side game checks
            // below can then show it for skins races too.
            Score3Hidden = ScoringFormat != ScoringFormat.Stableford;

			try
			{
				var playerRoundDetail = RoundScorecard?.ScorecardsGroups.FirstOrDefault()?.Scorecards
					.FirstOrDefault()?.PlayerRoundDetail;

				// With no player round detail on the first scorecard of the first group, the
				// format-based value from above is kept.
				if (playerRoundDetail is null)
				{
					return;
				}

				// When the round game already has side games, they alone decide, and the casual
				// side games service is not queried.
				if (RoundGame?.SideGames is not null)
				{
					if (RoundGame?.SideGames?.Any(x => x.GameFormat == GameFormat.SkinsRace) == true)
					{
						Score3Hidden = false;
					}
					return;
				}

				var user = await Locator.Get<IAuthenticationService>().GetUserProfileAsync(false);
				// A profile without a Guid yields new Guid(string.Empty), which throws; the catch
				// below then logs it and keeps the value set so far.
				Guid userGuid = new Guid(user?.Guid ?? string.Empty);
				var casualSidegames = ScoresGamesProviderFactory.Create(RoundScorecard?.OutingRound, userGuid);

				var gamesChallenges = await casualSidegames.GetRoundSideGames(RoundScorecard?.OutingRound?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0,
					RoundScorecard?.OutingRound?.GolfOutingRoundId ?? 0);

				// The column shows when no result comes back or when any side game is a skins
				// race. If SideGames is null, the lifted comparison null != 0 is true, so the
				// column shows in that case as well.
				if (gamesChallenges is null || gamesChallenges.SideGames?.Count(x => x.GameFormat == GameFormat.SkinsRace) != 0)
				{
					Score3Hidden = false;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine($"Exception getting sidegames in RoundScorecardViewModel {e.Message}\n{e.StackTrace}");
			}
        }

        public void ReloadView(bool forceFetch = false)
        {
            // A forced reload runs inside the loading task wrapper; otherwise ReloadAsync starts
            // directly without it.
            if(forceFetch)
            {
                ExecuteLoadingTask(() => ReloadAsync(forceFetch));
            }
            else
            {
                ReloadAsync(forceFetch);
            }
        }

        protected virtual async Task ReloadAsync(bool forceFetch)
        {
            // The tooltip flag and the scorecard data are independent, so both tasks start before
            // either is awaited.
            var loadToolTipFlagAsync = LoadToolTipFlagAsync();
            var refreshDataTask = RefreshData(forceFetch);

            await Task.WhenAll(loadToolTipFlagAsync, refreshDataTask);

            // Must follow the data refresh because it reads RoundScorecard and RoundGame.
            await InitializeScore3HiddenAsync();

            // A group chosen earlier survives reloads; only a first load picks the first group by
            // default.
            if (GroupSelected == null)
            {
                GroupSelected = RoundScorecard?.ScorecardsGroups?.FirstOrDefault();
            }

            // Force select group to the first group if there is only 1
            if (RoundScorecard?.ScorecardsGroups?.Count == 1)
            {
                GroupSelected = RoundScorecard?.ScorecardsGroups?.FirstOrDefault();
            }

            // Items are built before the UI callbacks so the view manager reads the fresh lists
            // and matrix.
            BuildScorecardItems();

            RunOnUiThread(() =>
            {
                ViewManager.UpdateUi(forceFetch);
                ViewManager.OnScorecardUpdated(forceFetch);
            });
        }

        protected virtual async void PromptNotificationDisabledAsync()
        {

            // Only prompts when the scorecard has more than one player row.
            if (PlayerItems.Count > 1)
            {
                var needsPermission = !await ViewManager.HasNotificationPermissionAsync();
                if (needsPermission)
                {
                    // The first call stores the current time and returns it. With that stored
                    // time, the alert appears only once 24 hours have passed, and each display
                    // resets the timestamp.
                    var lastPromptTimestamp = await Cache.GetOrCreateObject(NotificationPromptTimestampKey, () => DateTime.UtcNow);

                    var displayAlert = lastPromptTimestamp.AddHours(24) < DateTime.Now;

                    if (displayAlert)
                    {
                        await Cache.InsertObject(NotificationPromptTimestampKey, DateTime.Now);

                        var builder = new Alert.Builder();

                        builder.SetTitle(TextResource.NotificationAlertTitle)
                            .SetMessage(TextResource.NotificationAlertBody)
                            .AddAction(TextResource.NotificationAlertClose, AlertActionStyle.Destructive)
                            .AddAction(TextResource.NotificationAlertEnable, AlertActionStyle.Default, ShowNotificationSettings);

                        AlertUtil.PresentAlert(builder.Build());

                    }
                }
            }
        }

        protected virtual void ShowNotificationSettings(AlertAction obj)
        {
            ViewManager.ShowNotificationSettings();
        }

        protected virtual async Task LoadToolTipFlagAsync()
        {
            try
            {
                // Defaults to true when nothing is cached, so a first-time user sees the guest
                // tooltip. Cache failures are ignored and leave the flag unchanged.
                showToolTip = await Cache.GetOrCreateObject(ToolTipKey, () => true);
            }
            catch { }
        }

        protected virtual void SetToolTipFlag()
        {
            // Cleared in memory at once so later players in the same build do not show the
            // tooltip. The cache write runs in the background and is not awaited.
            showToolTip = false;
            try
            {
                Task.Run(() => Cache.InsertObject(ToolTipKey, false));
            }
            catch { }
        }

        protected virtual async Task RefreshData(bool forceFetchFromCache = false)
        {
            // The provider lookup reads ids from RoundScorecard, so the scorecard must be loaded
            // first.
            await GetRoundScorecard(forceFetchFromCache);
            // Once ScoredInProvider has been set, later unforced refreshes skip the lookup. If the
            // lookup threw before assigning, the flag stays unset and the next refresh tries
            // again.
            if (!HasSetScoredInProvider || forceFetchFromCache)
            {
                await GetScoredInProvider();
            }
        }

        protected virtual async Task GetRoundScorecard(bool forceFetchFromCache = false)
        {
            try
            {
                if ((RoundScorecard == null) || forceFetchFromCache)
                {
                    // When the provider returns null, the scorecard stays null and the builders
                    // below return null lists.
                    RoundScorecard = await ViewManager?.ScorecardProvider?.GetRoundScorecard(forceFetchFromCache);
                }
            }
            catch (Exception ex)
            {
                // On failure the previous RoundScorecard is kept. The report records which link in
                // the view manager to provider to scorecard chain was null.
                ReportingUtil.ReportException(ex, $"Exception in RoundScorecardViewModel.GetRoundScorecard" +
                    $"\n ViewManager == null {ViewManager == null}\n" +
                    $"ViewManager?.ScorecardProvider == null {ViewManager?.ScorecardProvider == null}\n" +
                    $"RoundScorecard == null {RoundScorecard == null}\n");
            }
        }

        protected virtual async Task GetScoredInProvider()
        {
            try
            {
                // When linked handicaps are off, the round is marked as not scored in the provider
                // without calling the outings service.
                if (await LinkedHandicapUtil.IsLinkedHandicapEnabled(null))
                {
                    var userProfile = await Locator.Get<IAuthenticationService>().GetUserProfileAsync(false);
                    var userGuid = new Guid(userProfile?.Guid ?? string.Empty);

                    var golfOutingDetail = await Locator.Get<IGolfOutingsService>()
                        .GetGolfOutingRound(RoundScorecard?.OutingRound?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0,
                            RoundScorecard?.OutingRound?.GolfOutingRoundId ?? 0);

                    // True when the current user's player round in the outing carries a non-null
                    // ScoredInProvider value.
                    ScoredInProvider = golfOutingDetail?.PlayerRounds?.FirstOrDefault(x => x.PlayerCustomerId == userGuid).ScoredInProvider != null;
                }
                else
                {
                    ScoredInProvider = false;
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex, $"Exception in RoundScorecardViewModel.GetScoredInProvider");
            }
        }

        protected virtual void BuildScorecardItems()
        {
            // Hole headers do not depend on the group; players, totals and the score matrix all
            // use the selected group's scorecards.
            HolesItems = BuildHolesItems();

            var groupPlayersScorecards = GetSelectedGroupPlayersScorecards();

            PlayerItems = BuildPlayerItems(groupPlayersScorecards);

            TotalsItems = BuildTotalsItems(groupPlayersScorecards);

            ScoresMatrix = BuildScoresMatrix(groupPlayersScorecards);
        }

        protected IList<PlayerScorecard>? GetSelectedGroupPlayersScorecards()
        {
            if (RoundScorecard?.ScorecardsGroups == null)
            {
                return null;
            }

            // Falls back to the first group when no group matches the selected id or the match has
            // no scorecards.
            var selectedGroup = RoundScorecard.ScorecardsGroups.FirstOrDefault(x => x.GroupId == GroupSelected?.GroupId);
            if (selectedGroup?.Scorecards != null)
            {
                return selectedGroup.Scorecards;
            }

            return RoundScorecard.ScorecardsGroups.FirstOrDefault()?.Scorecards;
        }

        protected IList<ViewItem>? BuildHolesItems()
        {
            if (RoundScorecard?.HoleDetails == null)
            {
                return null;
            }

            var items = new List<ViewItem>();
            foreach (var hole in RoundScorecard.HoleDetails)
            {
                items.Add(new ScorecardHoleItem { Data = hole });
            }

            if (RoundScorecard.HasOutTotals)
            {
                // The out subtotal sits after the ninth hole, or at the end for shorter rounds.
                // With 18 holes it goes in at index 9, between hole 9 and hole 10; with 9 holes it
                // is appended.
                int insertIndex = Math.Min(9, items.Count);
                items.Insert(insertIndex, new ScorecardHoleOutItem
                {
                    Data = new HoleDetail { MaleHolePar = RoundScorecard.ParsOutMale, FemaleHolePar = RoundScorecard.ParsOutFemale }
                });
            }

            if (RoundScorecard.HasInTotals)
            {
                // The in subtotal always goes last. With 18 holes and an out column it lands at
                // index 19, making 20 items.
                int insertIndex = items.Count;
                items.Insert(insertIndex, new ScorecardHoleInItem
                {
                    Data = new HoleDetail { MaleHolePar = RoundScorecard.ParsInMale, FemaleHolePar = RoundScorecard.ParsInFemale }
                });
            }

            return items;
        }

        protected IList<ViewItem>? BuildPlayerItems(IList<PlayerScorecard>? scorecards)
        {
            if (scorecards == null)
            {
                return null;
            }

            var count = scorecards.Count;
            
            var items = new List<ViewItem>();

            // Captured before the loop because SetToolTipFlag clears showToolTip. Only the first
            // guest in the main group gets the tooltip, while every guest gets the animation.
            var wasShowTip = showToolTip;
            for (int j = 0; j < count; j++)
            {                
                var scorecard = scorecards[j];
                string courseHandicap = string.Empty;
                if (scorecard?.PlayerRoundDetail?.PlayingHandicap != null)
                {
                    // Wraps the playing handicap text in parentheses; players without one get an
                    // empty string.
                    courseHandicap = "(" + scorecard.PlayerRoundDetail.PlayingHandicap.GetChText() + ")";
                }
                var item = new ScorecardPlayerItem { Data = scorecard.Player, CourseHandicapText = courseHandicap };
                item.NeedToShowTooltip = item.IsGuest && IsMainGroupSelected && showToolTip;
                item.NeedGuestAnimation = item.IsGuest && IsMainGroupSelected && wasShowTip;
                if (item.NeedToShowTooltip) { SetToolTipFlag(); }
                var playerRounds = RoundGame?.GolfOutingRound?.PlayerRounds;
                var userGolfOutingInfo = RoundGame?.UserPlayerRound?.GolfOutingInfo;
                var scorecardGolfOutingInfo = scorecard?.PlayerRoundDetail?.GolfOutingInfo;
                // A click handler is attached only when the round game's player rounds, the user's
                // outing info and this scorecard's outing info are all present.
                if (playerRounds != null && userGolfOutingInfo != null && scorecardGolfOutingInfo != null)
                {
                    item.Click = () =>
                    {
                        ShowEditGolferDetails(item.IsGuest, () =>
                        {
                            // Evaluated at click time. Editing needs a round that is not a
                            // competition round, with no nine-hole scoring complete, and this
                            // player must share the user's tee group.
                            var isNotGolfOutingRound = !(RoundGame.IsCompetitionRound || playerRounds.IsAnyNineHoleScoringComplete());
                            var isSameTeeGroup = userGolfOutingInfo.GolfOutingRoundTeeGroupId == scorecardGolfOutingInfo.GolfOutingRoundTeeGroupId;
                            return isNotGolfOutingRound && isSameTeeGroup;
                        }, scorecard, RoundGame?.SideGames);
                    };
                }
                
                items.Add(item);
            }

            return items;
        }

        protected IList<ViewItem>? BuildTotalsItems(IList<PlayerScorecard>? scorecards)
        {
            if (scorecards == null)
            {
                return null;
            }

            var items = new List<ViewItem>();
            var count = scorecards.Count;
            for (int j = 0; j < count; j++)
            {
                var scorecard = scorecards[j];

                var item = new ScorecardScoreTotalItem
                {
                    Data = new HoleScore
                    {
                        GrossScore = scorecard.GrossScoreTotal,
                        NetScore = scorecard.NetScoreTotal,
                        PointsScore = scorecard.StablefordScoreTotal
                    }
                };
                // j is the player's row, matching the row index used in the scores matrix.
                ConfigureScoreTotalItem(item, j);

                items.Add(item);
            }

            return items;
        }

        protected Matrix<ViewItem>? BuildScoresMatrix(IList<PlayerScorecard>? scorecards)
        {
            if (RoundScorecard?.HoleDetails == null || scorecards == null)
            {
                return null;
            }

            var rows = scorecards.Count;

            var holes = HoleCount;
            // -1 marks that there is no out or in column. Otherwise begin and end hold their
            // column indexes, laid out the same way as BuildHolesItems.
            var begin = -1;
            if (RoundScorecard.HasOutTotals)
            {
                begin = Math.Min(9, holes);
                holes++;
            }
            var end = -1;
            if (RoundScorecard.HasInTotals)
            {
                // Taken after any out column is added. With 18 holes, begin is 9, end is 19 and
                // there are 20 columns.
                end = holes;
                holes++;
            }
            var columns = holes;

            var matrix = new Matrix<ViewItem>(rows, columns) { Direction = MatrixDirection.ByRow };

            for (int r = 0; r < rows; r++)
            {
                var scorecard = scorecards[r];

                for (int c = 0; c < columns; c++)
                {
                    if (c != begin && c != end)
                    {
                        // Counts the subtotal columns to the left of c, to map a column back to
                        // its hole score. With begin 9, column 10 gives index 1 and reads
                        // Scores[9], the tenth hole.
                        int index = 0;
                        if (begin != -1 && c > begin)
                        {
                            index++;
                        }
                        if (end != -1 && c > end)
                        {
                            index++;
                        }

                        ScorecardScoreItem? score = null;
                        var holeScoreIndex = c - index;
                        // Players with fewer score entries than holes get a disabled placeholder
                        // instead of a gap in the matrix.
                        if (ArrayUtil.IsIndexValid(scorecard.Scores, holeScoreIndex))
                        {
                            var scores = scorecard.Scores[holeScoreIndex];
                            score = CreateScoreItem(scorecard, scores);
                            score.PlayerRoundId = scorecard.ScorecardId;
                            ConfigureScoreItem(score, new IndexPair(r, c));
                        }

                        if (score == null)
                        {
                            score = new ScorecareNullScoreItem { Enabled = false };
                        }

                        // Subtotal columns are skipped here and filled after the inner loop, so
                        // every cell is set once.
                        matrix[r, c] = score;
                    }   
                }

                if (begin != -1)
                {
                    var score = new ScorecardScoreOutInItem
                    {
                        Data = new HoleScore
                        {
                            GrossScore = scorecard.GrossScoreOut,
                            NetScore = scorecard.NetScoreOut,
                            PointsScore = scorecard.StablefordScoreOut
                        }
                    };
                    // The out cell takes the player's front-side gross, net and Stableford
                    // subtotals at the begin column.
                    ConfigureOutInScoreItem(score, new IndexPair(r, begin));
                    matrix[r, begin] = score;
                }

                if (end != -1)
                {
                    var score = new ScorecardScoreOutInItem
                    {
                        Data = new HoleScore
                        {
                            GrossScore = scorecard.GrossScoreIn,
                            NetScore = scorecard.NetScoreIn,
                            PointsScore = scorecard.StablefordScoreIn
                        }
                    };
                    ConfigureOutInScoreItem(score, new IndexPair(r, end));
                    matrix[r, end] = score;
                }
            }

            return matrix;
        }

        /// <summary>
        /// Default hook that wraps the hole score as is. Subclasses can return a specialised item;
        /// the caller then sets PlayerRoundId and calls ConfigureScoreItem on it.
        /// </summary>
        protected virtual ScorecardScoreItem CreateScoreItem(PlayerScorecard playerScorecard, HoleScore holeScore)
        {
            return new ScorecardScoreItem
            {
                Data = holeScore
            };
        }

        /// <summary>
        /// Called for each real hole score cell with its row and matrix column, not its hole index.
        /// </summary>
        protected virtual void ConfigureScoreItem(ScorecardScoreItem scoreItem, IndexPair indexPath)
        {
        }

        protected virtual void ConfigureOutInScoreItem(ScorecardScoreOutInItem scoreItem, IndexPair indexPath)
        {
        }

        protected virtual void ConfigureScoreTotalItem(ScorecardScoreTotalItem scoreItem, int index)
        {
        }

        /// <summary>
        /// No-op by default; subclasses supply the behaviour.
        /// </summary>
        protected virtual Task SetNextHoleAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual void ShowEditGolferDetails(bool isGuest, Func<bool>? getIsEditable, PlayerScorecard scorecard, IList<CasualPlaySideGameDetail>? sideGames)
        {
            try
            {
                // A missing predicate means the details open read-only. The predicate runs on the
                // calling thread before the UI dispatch.
                var editable = getIsEditable?.Invoke() ?? false;
                RunOnUiThread(() =>
                {
                    ViewManager.ShowEditGolferDetails(isGuest, editable, scorecard, sideGames);
                });
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex, "Exception when showing edit golfer details");
            }
        }

        #region Change group functions
        public void ChangeGroupSelected()
        {
            // Only switches with at most two groups. It picks the first group whose id differs
            // from the current one, so with groups A and B selected on A, it moves to B.
            if (!(RoundScorecard?.ScorecardsGroups.Count > 2))
            {
                GroupSelected = RoundScorecard.ScorecardsGroups.FirstOrDefault(x => x.GroupId != GroupSelected.GroupId);
                // Rebuilds from the existing scorecard without fetching, then asks the view to
                // animate the group change.
                BuildScorecardItems();
                RunOnUiThread(() =>
                {
                    ViewManager.UpdateUi(forceUpdate: false);
                    ViewManager.OnScorecardUpdated(true);
                    ViewManager.AnimateScorecardTransition();
                });
            }
        }
        #endregion
    }
}
