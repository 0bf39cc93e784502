/*
 * Watch-side round scorecard that loads the active round game and scorecard, then flattens them
 * into one list: a totals header, the first player's score items, and a footer that ends the
 * round. Tapping an editable score stores a score-change context in the shared course-play data
 * container and opens the score input view, whose view model reads it back. A change reported by
 * the round game manager triggers a forced reload that rebuilds the list. Ending the round runs in
 * the background and closes the scorecard only when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.WatchApp.CoursePlay.Models;
using CyleRa.Compete.WatchApp.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class RoundScorecardViewModel : Compete.CoursePlay.ViewModels.RoundScorecardViewModel
    {
        #region Properties

        /// <summary>
        /// Is null when the view manager does not implement the watch scorecard interface, so the
        /// UI calls below assume it does.
        /// </summary>
        protected new IRoundScorecardViewManager ScorecardViewManager => 
            ViewManager as IRoundScorecardViewManager;

        protected ICoursePlayDataContainer CoursePlayData { get; }

        protected IWatchRoundGameManager RoundGameManager { get; }

        protected IWatchRoundService RoundService { get; }

        /// <summary>
        /// The first scorecard of the first group is treated as the main player; it is null if the
        /// scorecard, its groups or either list is missing or empty.
        /// </summary>
        protected PlayerScorecard MainScorecard =>
            RoundScorecard?.ScorecardsGroups
                ?.FirstOrDefault()?.Scorecards
                ?.FirstOrDefault();

        public WatchRoundGame RoundGame { get; protected set; }

        public IList<ViewItem> ScorecardItems { get; protected set; }

        #endregion

        #region Constructors

        public RoundScorecardViewModel(
            IRoundScorecardViewManager viewManager, 
            IWatchRoundService roundService,
            IWatchRoundGameManager roundGameManager,
            ICoursePlayDataContainer coursePlayData,
            ICustomerProfileService profileService)
            : base(viewManager, profileService)
        {
            RoundService = roundService ?? throw new ArgumentNullException(nameof(roundService));
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));

            // Subscribed here and removed only in Dispose, so reloads happen for as long as the
            // view model lives, not just while the view is active.
            RoundGameManager.RoundScoreChanged += OnRoundScoreChanged;
        }

        public override void Dispose()
        {
            base.Dispose();

            RoundGameManager.RoundScoreChanged -= OnRoundScoreChanged;
        }

        #endregion

        #region Lifecycle

        public override void ViewActivated()
        {
            base.ViewActivated();

            // Load necessary data
            ReloadView();
        }

        #endregion

        #region Behavior

        protected override async Task RefreshData(bool forceFetch = false)
        {
            await base.RefreshData(forceFetch);

            // The round game is fetched once and then reused unless a forced refresh asks for it
            // again.
            if (RoundGame is null || forceFetch)
            {
                RoundGame = await RoundService.GetRoundGame();
            }
        }

        /// <summary>
        /// Keeps the cached scorecard unless it is null or forceFetch is set; in both cases the
        /// result is written back to RoundScorecard.
        /// </summary>
        protected override async Task GetRoundScorecard(bool forceFetch = false)
        {
            var roundScorecard = RoundScorecard;

            if (roundScorecard is null || forceFetch)
            {
                roundScorecard = await RoundGameManager?.GetRoundScorecard(false);
            }

            RoundScorecard = roundScorecard;
        }

        protected override void BuildScorecardItems()
        {
            base.BuildScorecardItems();

            // Initialize items with header
            var toParType = "Gross";
            // Gross to-par is the default, and a missing main scorecard counts as 0.
            var toParValue = MainScorecard?.GrossToPar ?? 0;

            // With handicap scoring, both the label and the value switch to net, e.g. NetToPar -2
            // gives label "Net" and the text GetToParText makes from -2.
            if (RoundScorecard?.UseHandicapScoring == true)
            {
                toParType = "Net";
                toParValue = MainScorecard?.NetToPar ?? 0;
            }

            var scorecardItems = new List<ViewItem>
            {
                // Build header item
                new ScorecardHeaderItem
                {
                    // The totals always use gross scores, whatever the scoring mode; with no main
                    // scorecard, each text is null instead of a number.
                    OutTotalText = MainScorecard?.GrossScoreOut.ToString(),
                    InTotalText = MainScorecard?.GrossScoreIn.ToString(),
                    TotalText = MainScorecard?.GrossScoreTotal.ToString(),
                    ToParValueText = ScorecardUtil.GetToParText(toParValue),
                    ToParLabelText = toParType
                }
            };

            // Add scorecard items where needed
            if (ScoresRows > 0)
            {
                // Only the first matrix row is shown, and only items of the watch score item type
                // are kept, so other cells in that row are dropped.
                var mainRow = ScoresMatrix?.GetRow(0);
                var mainScoreItems = mainRow
                    ?.Where(x => x is ScorecardScoreItem)
                    ?.ToList();

                // An empty list stands in for a missing row, so the header and footer are still
                // built.
                if (mainScoreItems is null)
                {
                    mainScoreItems = new List<ViewItem>();
                }

                scorecardItems.AddRange(mainScoreItems);
            }

            // Build footer item
            scorecardItems.Add(new ScorecardFooterItem
            {
                Clickable = true,
                Click = PromptEndActiveRound,
                TitleText = RoundGame?.GetEndRoundActionText()
            });

            // The whole list is replaced in one assignment, not edited in place.
            ScorecardItems = scorecardItems;
        }

        /// <summary>
        /// Creates the watch subtype so that ConfigureScoreItem's type check and the filter in
        /// BuildScorecardItems both accept the item.
        /// </summary>
        protected override Compete.CoursePlay.Models.ScorecardScoreItem CreateScoreItem(PlayerScorecard playerScorecard, HoleScore holeScore)
        {
            return new ScorecardScoreItem
            {
                Data = holeScore,
                IsEditable = playerScorecard.Editable
            };
        }

        protected override void ConfigureScoreItem(Compete.CoursePlay.Models.ScorecardScoreItem scoreItem, IndexPair indexPath)
        {
            // The base configuration runs first; the watch fields below copy texts and images from
            // the item after it.
            base.ConfigureScoreItem(scoreItem, indexPath);

            if (scoreItem.IsEditable)
            {
                scoreItem.Clickable = true;
                // The closure keeps this item and its index, so each tap edits the hole the item
                // shows.
                scoreItem.Click = () => UpdateScoreItemScore(scoreItem, indexPath);
            }

            if (scoreItem is ScorecardScoreItem watchScoreItem)
            {
                // A missing round game or player round leaves par and handicap null, which gives
                // "PAR " and "HCP " with no number; a par-4 hole gives "PAR 4".
                var holePar = RoundGame?.PlayerRound?.GetHolePar(scoreItem.HoleNumber);
                var holeHandicap = RoundGame?.PlayerRound?.GetHoleHandicap(scoreItem.HoleNumber);

                watchScoreItem.HoleParText = $"PAR {holePar}";
                watchScoreItem.HoleHandicapText = $"HCP {holeHandicap}";
                // The shown score and image follow the same gross or net choice as the header's
                // to-par.
                watchScoreItem.HoleScoreText = RoundScorecard.UseHandicapScoring
                    ? watchScoreItem.NetScoreText
                    : watchScoreItem.GrossScoreText;
                watchScoreItem.HoleScoreImage = RoundScorecard.UseHandicapScoring
                    ? watchScoreItem.NetScoreImage
                    : watchScoreItem.GrossScoreImage;
            }
        }

        /// <summary>
        /// Builds the change context before the input view opens, since that view's model needs it
        /// at construction.
        /// </summary>
        protected void UpdateScoreItemScore(Compete.CoursePlay.Models.ScorecardScoreItem scoreItem, IndexPair indexPath)
        {
            // Build change scope apart from input ui
            var holeNumber = scoreItem.HoleNumber;
            var outingRound = RoundGame?.GolfOutingRound;
            var scoreChangeContext = RoundGameManager?.CreateScoreChangeContext(
                holeNumber: holeNumber, 
                outingRound: outingRound);

            // Continue to input view
            if (scoreChangeContext != null)
            {
                // Must be stored before the input view is shown: RoundScoringInputViewModel reads
                // this key in its constructor and throws if it is absent. No view opens when the
                // manager returns no context.
                CoursePlayData.Put(scoreChangeContext, "ScoreChangeContextKey");
                RunOnUiThread(ScorecardViewManager.ShowScoreUpdateView);
            }
        }

        protected void PromptEndActiveRound()
        {
            // The two callbacks decide whether ending the round saves it to the backend.
            RoundGameUtil.PromptFinalEndActiveRound(ViewManager, 
                RoundService,
                () => EndActiveRound(true),
                () => EndActiveRound(false));
        }

        protected void EndActiveRound(bool saveToBackend)
        {
            // Runs off the UI thread, so closing the view is marshalled back with RunOnUiThread.
            Task.Run(async () =>
            {
                // Indicate we're busy
                IsBusy(true);

                try
                {
                    // Proceed to end active round
                    await RoundService.EndRoundGame(saveToBackend);

                    // Close scorecard once done
                    RunOnUiThread(ScorecardViewManager.CloseView);
                }
                catch (Exception error)
                {
                    // On failure the scorecard stays open, and busy is still cleared below because
                    // the exception is caught.
                    HandleError(error);
                }

                // Indicate we're done
                IsBusy(false);
            });
        }

        #endregion

        #region Event Handling

        private void OnRoundScoreChanged(object sender, EventArgs e)
        {
            // Passes true so the round game and scorecard are fetched again, not taken from cache.
            ReloadView(true);
        }

        #endregion
    }
}
