using System;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.CoursePlay.Models;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats;
using System.Collections.Generic;
using System.Drawing;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Stats
{
    /// <summary>
    /// View Model to that manages the UI for the Course Play Stats And Course Play Round Stats views.It is also the base class for<br />
    /// the CoursePlayRoundStatsVM, which is a child VM of <see cref="CoursePlayStatsViewModel"/> that adds Round Stats functionality specific<br />
    /// to a round (as opposed to stats summaries)
    /// </summary>
    public class CoursePlayStatsViewModel : BaseViewModel, IDisposable
    {
        #region Properties
        /// <summary>
        /// Preferred typing for the ViewManager interface we are using with this VM
        /// </summary>
        protected ICoursePlayStatsViewManager ViewManager => BaseViewManager as ICoursePlayStatsViewManager;

        /// <summary>
        /// The colors to be used by the charts for scores
        /// </summary>
        protected Color[] chartColors;

        /// <summary>
        /// The labels to be used for the score chart items
        /// </summary>
        protected string[] chartLabels;

        /// <summary>
        /// Labels for avg strokes items
        /// </summary>
        protected string[] avgLabels;

        /// <summary>
        /// Accuracy breakdown labels
        /// </summary>
        protected string[] accuracyLabels;

        /// <summary>
        /// Short game labels
        /// </summary>
        protected string[] shortGameLabels;

        /// <summary>
        /// Authentication service provides authentication status etc
        /// </summary>
        protected IAuthenticationService AuthService { get; }

        /// <summary>
        /// Service to get Stats/Round Stats
        /// </summary>
        protected IPlayerRoundStatsService StatsService { get; }

        /// <summary>
        /// Defaults to 18 for stats summaries
        /// </summary>
        protected RoundType RoundType { get; }
        /// <summary>
        /// Can be null. If null, we return a stats summary, if provided we load involved over a round (consisting of multiple holes)
        /// </summary>
        protected int? PlayerRoundId { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Default ctr
        /// </summary>
        /// <param name="viewManager"></param>
        /// <param name="authService"></param>
        /// <param name="statsService"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public CoursePlayStatsViewModel(ICoursePlayStatsViewManager viewManager, IAuthenticationService authService, IPlayerRoundStatsService statsService) : base(viewManager)
        {
            // Dependencies are checked first. The label and color arrays below are then set up
            // once for each instance and read by index in the section builders.
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            StatsService = statsService ?? throw new ArgumentNullException(nameof(statsService));

            // There is one color for each chart slice, in the same order as chartLabels.
            this.chartColors = new Color[] { ColorUtil.GetColorFromHex("#FAC038"), ColorUtil.GetColorFromHex("#D0982F"), ColorUtil.GetColorFromHex("#BBC5D3"), ColorUtil.GetColorFromHex("#3E5D74") };
            this.chartLabels = new string[] { "Birdie or Better", "Par", "Bogey", "Double or Worse" };
            this.avgLabels = new string[] { "Par 3s", "Par 4s", "Par 5s", "Front", "Back" };
            this.accuracyLabels = new string[] { "Fairways Hit", "GIR", "Greens Hit" };
            this.shortGameLabels = new string[] { "Putts", "Putts per Hole", "Scrambles" };
        }

        /// <summary>
        /// Ctr specifies RoundType
        /// </summary>
        /// <param name="viewManager"></param>
        /// <param name="authService"></param>
        /// <param name="statsService"></param>
        /// <param name="roundType"></param>
        public CoursePlayStatsViewModel(ICoursePlayStatsViewManager viewManager, IAuthenticationService authService, IPlayerRoundStatsService statsService, RoundType roundType) : this(viewManager, authService, statsService)
        {
            // When this constructor is not used, RoundType keeps its default value, which the
            // summary treats as a 9-hole round unless that value is Eighteen.
            RoundType = roundType;
        }

        /// <summary>
        /// Ctr specifies RoundStatsId
        /// </summary>
        /// <param name="viewManager"></param>
        /// <param name="authService"></param>
        /// <param name="statsService"></param>
        /// <param name="playerRoundId"></param>
        public CoursePlayStatsViewModel(ICoursePlayStatsViewManager viewManager, IAuthenticationService authService, IPlayerRoundStatsService statsService, int? playerRoundId) : this(viewManager, authService, statsService)
        {
            // A null value here gives the same result as the constructor with no round ID, and the
            // summary is loaded.
            PlayerRoundId = playerRoundId;
        }

        /// <summary>
        /// Initiates loading the VM
        /// </summary>
        public virtual void Load()
        {
            // This is fire-and-forget. LoadAsync catches its own errors, so nothing is lost from
            // the task that is not awaited.
            Task.Run(LoadAsync);
        }

        /// <summary>
        /// Calls <see cref="LoadStatsSummaryAsync()"/> or <see cref="LoadStatsByRoundAsync"/>>
        /// </summary>
        /// <returns></returns>
        protected virtual async Task LoadAsync()
        {
            // Busy is cleared after the try/catch, so it is reset on failure as well. An exception
            // thrown from HandleError itself would leave it set.
            IsBusy(true);

            try
            {
                // The check is "== true" because the result is compared against true directly.
                // Anything else leads to the sign-in prompt.
                var isAuthenticated = await AuthService.IsAuthenticated();

                if (isAuthenticated == true)
                {
                    // A round ID, when given, takes priority over RoundType. The round path is a
                    // virtual hook that does nothing in this class.
                    if (PlayerRoundId != null)
                        //RoundId is specified, we load round stats
                        await LoadStatsByRoundAsync();
                    else
                        //RoundId not specified, we show round stats summary (not for a specific round)
                        await LoadStatsSummaryAsync();
                }
                else
                    RequireAuthentication();
            }

            catch (Exception ex)
            {
                //Generate exception report and send it to TrackErrors
                HandleError(ex);
            }

            IsBusy(false);
        }

        /// <summary>
        /// Loads the stats of a specific round
        /// </summary>
        /// <returns></returns>
        protected virtual async Task LoadStatsByRoundAsync()
        {

        }

        /// <summary>
        /// Gets round stats summary return via call to StatsService.GetPlayerRoundStatisticsAsync
        /// </summary>
        /// <returns></returns>
        protected virtual async Task LoadStatsSummaryAsync()
        {
            // Any round type other than Eighteen, including the default value, asks for the 9-hole
            // summary.
            int noHoles;

            if (RoundType == RoundType.Eighteen)
                noHoles = 18;
            else
                noHoles = 9;

            //Get the summar
            var summary = await StatsService.GetPlayerRoundStatisticsAsync(noHoles);

            //Get Items
            var items = new List<StatsItemBase>();
            // All items are built before any is added to the list. The list order below sets the
            // order of sections on screen.
            var scoreHeader = GetScoreHeader();
            var scoreAve = GetScoreAvgItem(summary);
            var scoreChart = GetScoreChart(summary);
            var scorePerc = GetScorePerc(summary);
            // This never throws from a failed remote config lookup; it falls back to the default
            // unit ID and height instead.
            var adItem = await GetGoogleAdItemAsync();
            var breakdownHeader = GetBreakdownHeader();
            var breakdownAvg = GetBreakdownAvg(summary);
            var breakdownAccuracy = GetBreakdownAccuracy(summary);
            var breakdownShortGame = GetBreakdownShortGame(summary);


            #region Build Item List

            //Score Section
            items.Add(scoreHeader);
            // The item getters take a null summary, which yields zero values shown as "-" or "0",
            // instead of throwing.
            items.Add(scoreAve);
            items.Add(scoreChart);
            items.Add(scorePerc);

            //Ad item
            items.Add(adItem);

            //Breakdown
            items.Add(breakdownHeader);
            items.Add(breakdownAvg);
            items.Add(breakdownAccuracy);
            items.Add(breakdownShortGame);

            #endregion Build Item List


            //RefreshUI
            OnRefresh(items);
        }

        /// <summary>
        /// Gets the breakdown avg section item
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetBreakdownAvg(GetPlayerRoundStatsSummaryResponse summary)
        {
            var holeScores = summary?.HoleScoreStats;
            double[] items;

            // The index of each entry must line up with avgLabels, as marked by the trailing index
            // numbers. The 9-hole branch leaves out the back nine and shows the front-nine value
            // under "Round".
            if (RoundType == RoundType.Eighteen)
            {
                items = new double[]
                {
                    (double)Math.Round(holeScores?.AverageStrokesPar3 ?? 0, 1, MidpointRounding.AwayFromZero),//0
                    (double)Math.Round(holeScores?.AverageStrokesPar4 ?? 0, 1, MidpointRounding.AwayFromZero),//1
                    (double)Math.Round(holeScores?.AverageStrokesPar5 ?? 0, 1, MidpointRounding.AwayFromZero),//2
                    (double)Math.Round(holeScores?.AverageStrokesFrontNine ?? 0, 1, MidpointRounding.AwayFromZero),//3
                    (double)Math.Round(holeScores?.AverageStrokesBackNine ?? 0, 1, MidpointRounding.AwayFromZero)//4

                };
            }
            else
            {
                items = new double[]
                {
                    (double)Math.Round(holeScores?.AverageStrokesPar3 ?? 0, 1, MidpointRounding.AwayFromZero),//0
                    (double)Math.Round(holeScores?.AverageStrokesPar4 ?? 0, 1, MidpointRounding.AwayFromZero),//1
                    (double)Math.Round(holeScores?.AverageStrokesPar5 ?? 0, 1, MidpointRounding.AwayFromZero),//2
                    (double)Math.Round(holeScores?.AverageStrokesFrontNine ?? 0, 1, MidpointRounding.AwayFromZero)//3
                };

                // The 9-hole layout replaces the shared avgLabels field with four labels. The
                // fifth label stays lost for the rest of this instance's life, so the labels must
                // not be read as having five entries after this runs.
                avgLabels = new string[] { "Par 3s", "Par 4s", "Par 5s", "Round" };
            }

            var item = new StatsItemBreakdownAvgRow();
            // This is the same no-rounds check used by the other sections: the labels show "-"
            // while the numbers are kept.
            if (summary != null && summary.HoleScoreStats?.AverageStrokesOverall == 0)
            {
                for (var i = 0; i < items.Length; i++)
                {
                    var val = items[i];
                    var label = avgLabels[i];
                    var valLabel = "-";

                    item.AddItem(new StatsItemValue<double>(label, valLabel, val));
                }

                return item;

            }

            for (var i = 0; i < items.Length; i++)
            {
                var val = items[i];
                var label = avgLabels[i];
                // A zero here shows "0", unlike the accuracy and short game sections, which show
                // "-".
                var valLabel = val > 0 ? $"{val}" : "0";

                item.AddItem(new StatsItemValue<double>(label, valLabel, val));
            }

            return item;
        }

        /// <summary>
        /// Builds the breakdown accuracy section
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetBreakdownAccuracy(GetPlayerRoundStatsSummaryResponse summary)
        {
            // FairwayHitPercent and GreensInRegulation are fractions. Example: 0.456 becomes 45.6,
            // which rounds to 46%.
            var _100 = 100;
            var holeScores = summary?.HoleScoreStats;
            var fws = holeScores?.FairwayHitPercent * _100;
            var gir = holeScores?.GreensInRegulation * _100;

            // Only two values are built, while accuracyLabels has three entries. The loops go by
            // this array's length, so "Greens Hit" is never shown.
            var items = new double[]
                {
                    (double)Math.Round(fws ?? 0, MidpointRounding.AwayFromZero),
                    (double)Math.Round(gir ?? 0, MidpointRounding.AwayFromZero)
                };

            var item = new StatsItemBreakdownAccuracyRow();

            if (summary != null && summary.HoleScoreStats?.AverageStrokesOverall == 0)
            {
                for (var i = 0; i < items.Length; i++)
                {
                    var val = items[i];
                    var label = accuracyLabels[i];
                    var valLabel = "-";

                    item.AddItem(new StatsItemValue<double>(label, valLabel, val));
                }

                return item;

            }


            for (var i = 0; i < items.Length; i++)
            {
                var val = items[i];
                var label = accuracyLabels[i];
                var valLabel = val > 0 ? $"{val}%" : "-";

                item.AddItem(new StatsItemValue<double>(label, valLabel, val));
            }

            return item;
        }

        /// <summary>
        /// Builds the short game breakdown item
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetBreakdownShortGame(GetPlayerRoundStatsSummaryResponse summary)
        {
            // Index 0 is the per-round putt average and index 1 is the per-hole average, matching
            // "Putts" and "Putts per Hole". The third label, "Scrambles", is not used.
            var items = new double[]
                {
                    (double)decimal.Round(summary?.RoundLifetimeAverages?.AveragePuttsUnRounded ?? 0, 1, MidpointRounding.AwayFromZero),
                    (double)decimal.Round(summary?.HoleScoreStats?.AveragePutts ?? 0, 1, MidpointRounding.AwayFromZero)
                };

            var item = new StatsItemBreakdownShortRow();

            if (summary != null && summary.HoleScoreStats?.AverageStrokesOverall == 0)
            {
                for (var i = 0; i < items.Length; i++)
                {
                    var val = items[i];
                    var label = shortGameLabels[i];
                    var valLabel = "-";

                    item.AddItem(new StatsItemValue<double>(label, valLabel, val));
                }

                return item;

            }

            for (var i = 0; i < items.Length; i++)
            {
                var val = items[i];
                var label = shortGameLabels[i];
                var valLabel = val > 0 ? $"{val}" : "-";

                item.AddItem(new StatsItemValue<double>(label, valLabel, val));
            }

            return item;
        }

        /// <summary>
        /// Builds the Break down header section 
        /// </summary>
        /// <returns></returns>
        protected virtual StatsItemBase GetBreakdownHeader()
        {
            return GetHeaderSection(title: "The Breakdown", titleColorHex: "#EAEFF3", bgColorHex: "#00293D");
        }

        /// <summary>
        /// Builds the scores header section 
        /// </summary>
        /// <returns></returns>
        protected virtual StatsItemBase GetScoreHeader()
        {
            return GetHeaderSection(title: "Scores", actionTitle: "View History", action: ShowRoundHistory);
        }

        /// <summary>
        /// Navigates to round history
        /// </summary>
        protected virtual void ShowRoundHistory()
        {
            // Navigation goes through the UI thread because loading runs on a background thread.
            RunOnUiThread(ViewManager.ShowRoundHistory);
        }
        /// <summary>
        /// Builds the scores chart percentage items
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetScorePerc(GetPlayerRoundStatsSummaryResponse summary)
        {
            return GetScoreChartPercentage(summary, new StatsItemScoresPercRow());
        }

        /// <summary>
        /// Gets the Google ad item to be displayed in the Stats summary screen
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<StatsItemBase> GetGoogleAdItemAsync()
        {
            AdConfig adConfig = null;

            try
            {
                // A failure here is reported and then swallowed, so the stats screen still loads
                // with the default ad settings.
                adConfig = await Locator.Get<IRemoteConfigService>().GetAdConfigAsync("StatsTabAdConfig");
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex, extraMessage: "");
            }

            var adParams = await AdsUtil.GetAgeParams();
            return new StatsGoogleAdItem(
                                    new GoogleAdItem
                                    {
                                        UnitID = adConfig?.UnitID ?? "/NETWORK_CODE/compete_stats_tab",
                                        Height = adConfig?.Height ?? 155,
                                        AdParams = adParams
                                    }, null);
        }

        /// <summary>
        /// Gets the score chart item
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetScoreChart(GetPlayerRoundStatsSummaryResponse summary)
        {
            return GetScoreChartPercentage(summary, new StatsItemChartRow());
        }

        /// <summary>
        /// Gets a chart or chart percentage item that's part of the Scores section of the summary screen
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        protected virtual StatsItemScoresPercRow GetScoreChartPercentage(GetPlayerRoundStatsSummaryResponse summary, StatsItemScoresPercRow item)
        {
            var holeScores = summary?.HoleScoreStats;
            // Eagles and albatrosses are folded into the first slice to match the "Birdie or
            // Better" label. Triple bogeys join doubles for "Double or Worse".
            var birdiesPercent = (holeScores?.PercentBirdie ?? 0)
                                    + (holeScores?.PercentEagle ?? 0)
                                    + (holeScores?.PercentAlbatross ?? 0);
            var dbplusPerc = (holeScores?.PercentDoubleBogey ?? 0)
                                    + (holeScores?.PercentTripleBogey ?? 0);

            // The order must match chartColors and chartLabels, since all three are read by the
            // same index. Adding a slice means adding a color and a label too.
            double[] percentages = new double[] {
                    (double)birdiesPercent,//Birdies or better
                    (double)(holeScores?.PercentPar ?? 0),
                    (double)(holeScores?.PercentBogey ?? 0),
                    (double)dbplusPerc
                };

            // Normalizing an all-zero array would push the whole remaining 100 onto the first
            // slice, so zero data skips it and every slice stays at 0.
            if (percentages.Sum(p => p) > 0)
                percentages = NormalizePercentages(percentages);

            string format(double v)
            {
                return $"{v}%";
            }

            // An overall average of zero on a summary that is present is taken as "no rounds
            // played". Every slice then shows "-" instead of "0%", though the values still go to
            // the item.
            if (summary != null && summary.HoleScoreStats?.AverageStrokesOverall == 0)
            {
                for (var i = 0; i < percentages.Length; i++)
                {
                    var val = percentages[i];
                    var color = chartColors[i];
                    var label = chartLabels[i];

                    item.AddItem(new StatsItemColorValue<double>(label: label, textValue: "-", value: val, color: color));
                }

                return item;
            }


            for (var i = 0; i < percentages.Length; i++)
            {
                var val = percentages[i];
                var color = chartColors[i];
                var label = chartLabels[i];

                item.AddItem(new StatsItemColorValue<double>(label: label, textValue: format(val), value: val, color: color));
            }

            return item;
        }

        /// <summary>
        /// Gets the score average item that's part of the Score section on the summary screen
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetScoreAvgItem(GetPlayerRoundStatsSummaryResponse summary)
        {
            //Gets a string value based on whether contents of number is keys in or not
            string format(int? val)
            {
                // A null or non-positive value compares as false and is shown as "-".
                return val > 0 ? $"{val}" : "-";
            }

            // A missing best or worst score becomes 0, and format() then shows it as "-".
            var best = summary?.RoundLifetimeAverages?.BestTotalGross ?? 0;
            // The unrounded average is rounded half away from zero to a whole score. Example: 87.5
            // becomes 88.
            var ave = (int)Math.Round(summary?.RoundLifetimeAverages?.AverageGrossStrokesUnRounded ?? 0, MidpointRounding.AwayFromZero);
            var worst = summary?.RoundLifetimeAverages?.WorstTotalGross ?? 0;

            var item = new StatsItemScoreAverageRow();
            item.AddItem(new StatsItemValue<int>(label: "Best", textValue: format(best), value: best));
            item.AddItem(new StatsItemValue<int>(label: "Avg", textValue: format(ave), value: ave));
            item.AddItem(new StatsItemValue<int>(label: "Worst", textValue: format(worst), value: worst));

            return item;
        }

        /// <summary>
        /// Gets a section header item
        /// </summary>
        /// <param name="title"></param>
        /// <param name="actionTitle"></param>
        /// <param name="action"></param>
        /// <param name="titleColorHex"></param>
        /// <param name="bgColorHex"></param>
        /// <returns></returns>
        protected virtual StatsItemBase GetHeaderSection(string title, string actionTitle = null, Action action = null, string titleColorHex = null, string bgColorHex = null)
        {
            return new StatsItemSectionHeader(title, actionTitle, action, titleColorHex: titleColorHex, bgColorHex: bgColorHex);
        }

        /// <summary>
        /// Send items to UI for change
        /// </summary>
        /// <param name="items"></param>
        protected virtual void OnRefresh(List<StatsItemBase> items)
        {
            // The items are built off the UI thread, so they are handed to the view manager on the
            // UI thread.
            RunOnUiThread(() => { ViewManager.OnRefresh(items); });
        }

        /// <summary>
        /// Initiates authentication with the user when unauthenticated
        /// </summary>
        protected virtual new void RequireAuthentication()
        {
            // This hides the base member. It is reached from LoadAsync on a background thread, so
            // the prompt is marshalled to the UI thread.
            RunOnUiThread(() =>
            {
                ViewManager.RequireAuthentication("Round Statistics",
                                                    "You must log in or create an account to view statistics and round history.",
                                                    "Sign In");
            });
        }

        /// <summary>
        /// Fixes output so that percent rounding works
        /// </summary>
        /// <param name="percentages"></param>
        /// <returns></returns>
        protected virtual double[] NormalizePercentages(double[] percentages)
        {
            // Starts at 100 and loses each rounded slice, so after the loop it holds the rounding
            // error, which may be negative.
            double total = 100; // The total percentage should always be 100
            // Updated with the already rounded values, so it marks the largest rounded slice. This
            // array is changed in place and also returned.
            int maxIndex = 0; // To keep track of the index with the highest percentage

            // Round each percentage to 1 decimal place
            for (int i = 0; i < percentages.Length; i++)
            {
                // Each input is a fraction (0.0–1.0), so it is scaled to a percentage here and
                // rounded to one decimal. Example: 0.12345 becomes 12.3. Callers must pass
                // fractions, not percentages, or the values come out 100 times too large.
                percentages[i] = Math.Round(percentages[i] * 100, 1, MidpointRounding.AwayFromZero); // Round to 1 decimal place
                total -= percentages[i]; // Adjust total after rounding

                // Track the index of the slice with the highest original percentage
                if (percentages[i] > percentages[maxIndex])
                {
                    maxIndex = i;
                }
            }

            // After rounding, adjust the highest percentage to account for the rounding error,
            // rounded again to one decimal (the sum of doubles leaves a tail, 55.599999999999994)
            percentages[maxIndex] = Math.Round(percentages[maxIndex] + total, 1, MidpointRounding.AwayFromZero);

            return percentages;
        }
        #endregion Methods

    }
}
