/*
 * Loads a competition's details and its full leaderboard in the background, then builds a review
 * screen from them: a header, an instruction block, a leaderboard header and one row per
 * non-withdrawn entry. The screen is handed to the view manager. Row actions either open a
 * scorecard or lead through two alerts to disqualify an entry, after which the whole screen
 * reloads. Closing the competition calls the details service and refetches the leaderboard, then
 * shows either a winner summary or the competition detail view. CompetitionDetails and
 * LeaderboardItems are state shared by every step, so closing and disqualifying depend on a
 * completed load.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ReviewApp;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CloseCompetitionViewModel : BaseViewModel
    {
        /// <summary>
        /// Besides being passed to the base class, the view manager supplies CompetitionId and
        /// receives every display and navigation call made here.
        /// </summary>
        private ICloseCompetitionViewManager ViewManager { get; set; }

        protected ICompetitionDetailsService CompetitionsService { get; }
        protected ICompetitionDivisionsService DivisionsService { get; }
        protected ICompetitionEntriesService EntriesService { get; }
        protected ICompetitionLeaderboardsService LeaderboardsService { get; }
        protected IBitmapPhotoRepository PhotoRepository { get; set; }
        protected IReviewAppService ReviewAppService { get; }

        /// <summary>
        /// Set only by LoadAsync; the expression-bodied properties below read through it and return
        /// null until a load has finished.
        /// </summary>
        protected CompetitionMetadata CompetitionDetails { get; set; }
        protected GolfCourse GolfCourse => CompetitionDetails?.GolfCourse;
        protected CompetitionDetail Competition => CompetitionDetails?.Competition;
        protected CompetitionDivisionSummary Division => CompetitionDetails?.Division;
        protected CompetitionDivisionScoreSummary ScoreSummary => CompetitionDetails?.DivisionSummary;
        /// <summary>
        /// Replaced as a whole by UpdateLeaderboardItems. It is null when the service returns no
        /// result or a result with no Items.
        /// </summary>
        protected List<IndividualLeaderBoardEntryBase> LeaderboardItems { get; set; }

        public CloseCompetitionViewModel(ICloseCompetitionViewManager viewManager,
            ICompetitionDetailsService competitionsService,
            ICompetitionDivisionsService divisionsService,
            ICompetitionEntriesService entriesService,
            ICompetitionLeaderboardsService leaderboardsService,
            IBitmapPhotoRepository photoRepository,
            IReviewAppService reviewAppService
        ) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            DivisionsService = divisionsService ?? throw new ArgumentNullException(nameof(divisionsService));
            EntriesService = entriesService ?? throw new ArgumentNullException(nameof(entriesService));
            LeaderboardsService = leaderboardsService ?? throw new ArgumentNullException(nameof(leaderboardsService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
            ReviewAppService = reviewAppService ?? throw new ArgumentNullException(nameof(reviewAppService));
        }

        public void Initialize()
        {
        }

        public void Load()
        {
            // Returns at once; LoadAsync runs on a thread-pool thread and sends its own exceptions
            // to HandleError, and the task is not observed.
            Task.Run(LoadAsync);
        }

        protected virtual async Task LoadAsync()
        {
            IsBusy(true);
            try
            {
                // The id is taken from the view manager, not from a parameter, so the view manager
                // must hold it before Load is called.
                var competitionId = (int)ViewManager.CompetitionId;
                var competitionDetails = await CompetitionsService.GetCompetitionDetailsAsync(competitionId);

                // Stored before UpdateLeaderboardItems because that method reads the competition,
                // division and round ids from CompetitionDetails.
                CompetitionDetails = competitionDetails;

                await UpdateLeaderboardItems();

                // The view items are built off the UI thread; only the hand-off to the view
                // manager goes through RunOnUiThread.
                var viewItems = BuildCompetitionDetailsItems(LeaderboardItems);
                RunOnUiThread(() => { ViewManager.CompetitionDetailsResponse(viewItems); });
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }

            // Placed after the try/catch so the busy state is cleared both on success and after a
            // handled exception.
            IsBusy(false);
        }

        protected virtual async Task UpdateLeaderboardItems()
        {
            // A missing competition, division or round id falls back to the default of its type.
            // Asking for page 1 with a page size of int.MaxValue returns the whole leaderboard in
            // one page, so winner selection and row building see every entry.
            PagingResult<IndividualLeaderBoardEntryBase> leaderboard = await LeaderboardsService.GetCompetitionLeaderboardAsync(
                CompetitionDetails?.Competition?.CompetitionId ?? default,
                CompetitionDetails?.Division?.DivisionId ?? default,
                CompetitionDetails?.Round?.CompetitionRoundId ?? default, 1, int.MaxValue);
            LeaderboardItems = leaderboard?.Items?.ToList();
        }

        public void TryToCloseCompetition()
        {
            // Comparing to true makes unloaded details (a null CompetitionDetails) take the same
            // path as incomplete scoring, so the warning alert appears instead of a close.
            if (CompetitionDetails?.IsScoringComplete() == true)
            {
                Task.Run(CloseCompetitionAsync);
            }
            else
            {
                // Cancel does nothing. Ok goes through CloseCompetitionDialogAction, so closing
                // with missing scores needs an explicit confirmation.
                var alert = new Alert.Builder()
                    .SetTitle("Not All Scores Submitted")
                    .SetMessage("Some competitors have not submitted scores and will be disqualified when you close the competition.")
                    .AddAction("Cancel", AlertActionStyle.Cancel)
                    .AddAction("Ok", AlertActionStyle.Default, CloseCompetitionDialogAction)
                    .Build();

                PresentAlert(alert);
            }
        }

        /// <summary>
        /// The AlertAction argument is ignored; the method only matches the alert callback
        /// signature.
        /// </summary>
        protected virtual void CloseCompetitionDialogAction(AlertAction obj)
        {
            Task.Run(CloseCompetitionAsync);
        }

        protected virtual async Task CloseCompetitionAsync()
        {
            IsBusy(true);
            try
            {
                // If details were never loaded, Competition is null here and the resulting
                // exception is passed to HandleError.
                await CompetitionsService.CloseCompetitionAsync(Competition.CompetitionId);
                // Refetched so the winner is picked from the standings as they are after the close
                // call, not from the ones loaded earlier.
                await UpdateLeaderboardItems();

                var items = await BuildCompetitionClosedItemsAsync();

                // A null result means no eligible winner. In that case the view returns to the
                // competition detail and the review prompt is skipped.
                if (items != null)
                {
                    RunOnUiThread(() =>
                    {
                        ViewManager.ShowCloseCompetitionSummary(items);
                    });

                    await ReviewAppService.TryToShowReviewAppAsync(ReviewAppAction.CompetitionAward);
                }
                else
                {
                    RunOnUiThread(ViewManager.ShowCompetitionDetail);
                }
                // Reported after either branch, but skipped when the close, the refetch or the
                // item building throws.
                AnalyticsFactory.ReportCompetitionCompleted(Competition);
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }

            IsBusy(false);
        }

        protected virtual async Task<List<BaseCompDetailItem>> BuildCompetitionClosedItemsAsync()
        {
            var items = new List<BaseCompDetailItem>();

            // The winner is the entry with the lowest DisplayOrder that is neither withdrawn nor
            // disqualified. For example, with A (order 1, disqualified), B (order 2) and C (order
            // 3), the winner is B. OrderBy is stable, so on a tie the entry that comes first from
            // the service wins.
            var winner = LeaderboardItems?.Where(x => !x.Withdrawn && !x.Disqualified).OrderBy(x => x.DisplayOrder)
                .FirstOrDefault();
            if (winner != null)
            {
                // PlayerHCP starts as the bare course-handicap text, or null when the
                // competition's HandicapPercentage is 0. A label prefix may be added below.
                var winnerItem = new CompetitionDetailWinnerItem
                {
                    PlayerFullName = winner.PlayerProfile?.GetName(),
                    PlayerImageUrl = PhotoRepository.GetPhotoWebUrl(winner?.PlayerProfile?.AvatarUri),
                    PlayerInitials = winner.PlayerProfile?.GetInitials(),
                    CompetitionName = Competition?.Title,
                    CourseName = GolfCourse?.CourseName ?? string.Empty,
                    PlayerScore = winner.GetScoreLabel(),
                    PlayerHCP = Competition.HandicapPercentage != 0 ? winner.PlayerCourseHandicap.GetChText() : null,
                    ScoreLabel = GameFormatName(Competition?.GameFormat)
                };

                // The profile lookup and label prefix happen only when the winner has a customer
                // id; otherwise PlayerHCP keeps its unprefixed value.
                if (winner?.PlayerProfile?.CustomerId != null)
                {
                    var playerDetail = await Locator.Get<ICustomerProfileService>()
                        .GetCustomerProfileAsync(winner.PlayerProfile.CustomerId.ToString());

                    // Both tasks are started before either is awaited, so they run concurrently.
                    // Reading Result afterwards does not block because WhenAll has already
                    // completed.
                    var isLinkedHandicapTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();
                    var handicapLabelTask = LinkedHandicapUtil.GetHandicapLabelAsync();
                    await Task.WhenAll(isLinkedHandicapTask, handicapLabelTask);

                    var isLinkedHandicap = isLinkedHandicapTask.Result;
                    var playerHCPLabel = handicapLabelTask.Result;

                    if (isLinkedHandicap)
                    {
                        // With linked handicaps on, a primary handicap provider id of 3 gets the
                        // fixed "CH" prefix and every other provider gets the configured label.
                        // A profile without a primary handicap gets the configured label.
                        if (playerDetail?.PrimaryHandicap?.HandicapProviderId == 3)
                        {
                            winnerItem.PlayerHCP = $"CH: {winnerItem.PlayerHCP}";
                        }
                        else
                        {
                            winnerItem.PlayerHCP = $"{playerHCPLabel}: {winnerItem.PlayerHCP}";
                        }
                    }
                    else
                    {
                        // With linked handicaps off, the configured label is used whatever the
                        // provider. A label "X" with handicap text "12" gives "X: 12".
                        winnerItem.PlayerHCP = $"{playerHCPLabel}: {winnerItem.PlayerHCP}";
                    }
                }

                items.Add(winnerItem);

                // The button follows the winner card and routes its tap to ShowLeaderboardAction.
                items.Add(new CompetitionDetailActionButtonItem
                {
                    ActionText = "View Leaderboard",
                    Primary = false,
                    Enable = true,
                    Action = ShowLeaderboardAction,
                });

                return items;
            }

            return null;
        }

        /// <summary>
        /// Competition.CompetitionId is read when the button is tapped, not when the item is built.
        /// </summary>
        protected virtual void ShowLeaderboardAction()
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowLeaderboard(Competition.CompetitionId);
            });
        }

        protected virtual List<BaseCompDetailItem> BuildCompetitionDetailsItems(IList<IndividualLeaderBoardEntryBase> leaderboardItems)
        {
            var items = new List<BaseCompDetailItem>();
            // Competition is dereferenced without a null check, so this method relies on LoadAsync
            // having stored the details first.
            DateTime startTime = Competition.GetStartTime();
            DateTime endTime = Competition.GetEndTime();

            // A missing course image falls back to CompetitionUtil.DefaulCourseImage. With "hh"
            // the hours are 12-hour with a leading zero, giving for example "08:00 AM - 05:30 PM".
            // Both strings are formatted with the current culture.
            var headerImage = new CompetitionDetailHeaderItem
            {
                CourseImageUrl = GolfCourse?.ImageUrl ?? CompetitionUtil.DefaulCourseImage,
                CompetitionName = Competition?.Title,
                Dates = $"{startTime:ddd, MMM d} - {endTime:ddd, MMM d}",
                Hours = $"{startTime:hh:mm tt} - {endTime:hh:mm tt}",
                ActionText = string.Empty,
            };
            items.Add(headerImage);

            var descriptionItem = new CompetitionDetailAboutItem
            {
                TitleText = "Review Competition Results",
                DescriptionText =
                    "Please review the scores for the competitors below. To view scorecard tap on a player's name. To disqualify a golfer from the competition please tap the three dots on the right and select \"disqualify\". When you are done reviewing tap End Competition to finalize scores.",
            };
            items.Add(descriptionItem);

            var titleItem = new CompetitionDetailTitleItem
            {
                TitleText = "LEADERBOARD"
            };
            items.Add(titleItem);

            // Only the Stroke format gets "TO PAR"; every other format, including Scramble, shows
            // "POINTS".
            items.Add(new CompetitionDetailLeaderboardHeaderItem
            {
                PosHeaderValue = "POS",
                PlayerHeaderValue = "PLAYER",
                ToTHeaderValue = Competition.GameFormat == GameFormat.Stroke ? "TO PAR" : "POINTS",
            });

            var leaderboardViewItems = BuildLeaderboardItems(leaderboardItems);
            items.AddRange(leaderboardViewItems);

            return items;
        }

        protected virtual List<CompetitionDetailLeaderboardItem> BuildLeaderboardItems(IList<IndividualLeaderBoardEntryBase> leaderboardEntries)
        {
            // Withdrawn entries are dropped entirely, while disqualified entries stay with
            // Participating set to false. Each row's lambdas capture their own entry x, so a row's
            // actions always target that entry.
            var leaderboardItems =
                leaderboardEntries?.Where(x => !x.Withdrawn).OrderBy(x => x.DisplayOrder)
                    .Select(x => new CompetitionDetailLeaderboardItem
                    {
                        FullName = x.PlayerProfile?.GetName(),
                        ImageUrl = PhotoRepository.GetPhotoWebUrl(x.PlayerProfile?.AvatarUri),
                        Initials = x.PlayerProfile?.GetInitials(),
                        Position = LeaderboardEntryUtil.GetPositionLabel(Competition, x),
                        Total = x.GetScoreLabel(),
                        Participating = !x.Disqualified,
                        MoreAction = () => LeaderboardItemMoreAction(x),
                        ShowScorecardAction = () => LeaderboardItemShowScorecardAction(x),
                    }).ToList();

            // A null input yields an empty list, so the caller's AddRange never receives null.
            if (leaderboardItems == null)
                leaderboardItems = new List<CompetitionDetailLeaderboardItem>();

            return leaderboardItems;
        }

        protected virtual void LeaderboardItemShowScorecardAction(IndividualLeaderBoardEntryBase leaderboardEntry)
        {
            // Builds the scorecard provider off the calling thread; the returned task is not
            // observed.
            Task.Run(() =>
            {
                return LeaderboardItemShowScorecardAsync(leaderboardEntry);
            });
        }

        protected virtual Task LeaderboardItemShowScorecardAsync(IndividualLeaderBoardEntryBase leaderboardEntry)
        {
            // When Competition is null, handicaps are treated as enabled.
            IRoundScorecardProvider scorecardProvider = RoundScorecardProviderFactory.Create(
                leaderboardEntry,
                Competition?.IsHandicapEnabled() ?? true);

            // ToPar falls back to 0 when NetToPar is null, and Thru is null when ThruHole is null.
            var playerInfo = new PlayerInfo()
            {
                Position = leaderboardEntry.GetPositionLabel(),
                Thru = leaderboardEntry.ThruHole?.ToString(),
                Total = leaderboardEntry.GetTotal(),
                ToPar = leaderboardEntry.NetToPar ?? 0,
            };

            RunOnUiThread(() =>
            {
                ViewManager.ShowPlayerScorecard(scorecardProvider, playerInfo);
            });

            // The work finishes synchronously; returning a Task lets overrides be asynchronous.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Choosing Disqualify here only opens ShowDisqualifyPlayerDialog, so a disqualification
        /// always takes two confirmations.
        /// </summary>
        protected virtual void LeaderboardItemMoreAction(IndividualLeaderBoardEntryBase leaderboardEntry)
        {
            var alert = new Alert.Builder()
                .SetStyle(AlertStyle.Sheet)
                .AddAction("Disqualify Player", AlertActionStyle.Destructive, (action) =>
                    {
                        ShowDisqualifyPlayerDialog(leaderboardEntry);
                    })
                .AddAction("Cancel", AlertActionStyle.Cancel)
                .Build();

            PresentAlert(alert);
        }

        protected virtual void ShowDisqualifyPlayerDialog(IndividualLeaderBoardEntryBase leaderboardEntry)
        {
            var alert = new Alert.Builder()
                .SetTitle("Are You Sure?")
                .SetMessage($"{leaderboardEntry.DisplayName} will be removed from the competition and their score will not be counted.")
                .AddAction("Cancel", AlertActionStyle.Cancel)
                .AddAction("Disqualify", AlertActionStyle.Destructive, (action) =>
                    {
                        DisqualifyPlayerAction(leaderboardEntry);
                    })
                .Build();

            PresentAlert(alert);
        }

        protected virtual void DisqualifyPlayerAction(IndividualLeaderBoardEntryBase leaderboardEntry)
        {
            Task.Run(() =>
            {
                return DisqualifyPlayerAsync(leaderboardEntry);
            });
        }

        protected virtual async Task DisqualifyPlayerAsync(IndividualLeaderBoardEntryBase player)
        {
            IsBusy(true);
            try
            {
                // The participant id is the entry's customer id as text; it is null when the entry
                // or its profile is null.
                var participantId = player?.PlayerProfile?.CustomerId.ToString();
                await EntriesService.DisqualifyCompetitionEntryAsync(Competition.CompetitionId, Division.DivisionId, participantId);
                // The whole screen is reloaded rather than patched. Load only starts the reload,
                // so the IsBusy(false) below can run while the reload is still in progress.
                Load();
                AnalyticsFactory.ReportCompetitionParticipantDisqualified();
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }

            IsBusy(false);
        }

        /// <summary>
        /// Maps a game format to the winner card's score label. Stroke gives "Stroke",
        /// StablefordPoints and Scramble both give "Points", and any other value, including null,
        /// gives null.
        /// </summary>
        private string GameFormatName(GameFormat? gameFormat)
        {
            switch (gameFormat)
            {
                case GameFormat.Stroke:
                    return "Stroke";
                case GameFormat.StablefordPoints:
                    return "Points";
                case GameFormat.Scramble:
                    return "Points";
            }

            return null;
        }
    }
}
