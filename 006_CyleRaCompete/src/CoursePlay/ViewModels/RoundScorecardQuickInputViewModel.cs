/*
 * Supports quick score entry on a round scorecard: selecting a hole cell opens a keypad, and each
 * entered score is written straight into the local scorecard and queued rather than sent at once.
 * Queued changes are keyed by player round and hole, and they are sent together in one
 * ScoreUpdateRequest when quick mode is switched off, the view is deactivated or a save is
 * prompted. While changes are queued, out/in and total cells are blanked.
 * CurrentScoreChangeContext and SelectedScoreItemIndex together track the cell the keypad is
 * editing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.CoursePlay.Util;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundScorecardQuickInputViewModel : RoundScorecardScoreInputViewModel
    {
        public const string STATS_SCORING_LABEL_HEX_COLOR = "2775b4";

        /// <summary>
        /// The `as` cast gives null if the view manager does not implement the quick input
        /// interface, which is why some calls below use ?. on it.
        /// </summary>
        protected IRoundScorecardQuickInputViewManager QuickInputViewManager => ViewManager as IRoundScorecardQuickInputViewManager;
        /// <summary>
        /// The HoleScoreChange for the selected cell, built by CreateScoreChangeContext; the keypad
        /// writes its strokes into this object through OnScoreChanged.
        /// </summary>
        protected HoleScoreChange CurrentScoreChangeContext { get; set; }
        /// <summary>
        /// Keyed by "PlayerRoundId-HoleNumber" (player round 42, hole 7 gives "42-7"), so a later
        /// score for the same player and hole replaces the earlier one and only the last entry is
        /// sent.
        /// </summary>
        protected IDictionary<string, HoleScoreChange> PendingScoreChanges { get; }

        public bool QuickScoreModeEnabled { get; protected set; } = true;
        public bool QuickScoreKeypadVisible { get; set; }

        public RoundScorecardQuickInputViewModel(
            IRoundScorecardQuickInputViewManager viewManager,
            IRoundScoringService roundScoringService,
            ICompeteRoundScoringCache roundScoringCache,
           ICustomerProfileService profileService)
            : base(viewManager, roundScoringService, roundScoringCache, profileService)
        {
            PendingScoreChanges = new Dictionary<string, HoleScoreChange>();
        }

        /// <summary>
        /// Switching off sends whatever is queued; switching on jumps to the first cell flagged
        /// IsNext.
        /// </summary>
        public void ToggleQuickScoreMode()
        {
            QuickScoreModeEnabled = !QuickScoreModeEnabled;
            RunOnUiThread(QuickInputViewManager.UpdateQuickScoreToggle);

            if (!QuickScoreModeEnabled)
            {
                ProcessPendingScoreChanges();
                return;
            }

            TrySelectNextUnscoredScoreItem();
        }

        /// <summary>
        /// Does nothing when no cell is selected; if there is no previous cell, the null index
        /// makes TrySetSelectedScoreItem close the keypad.
        /// </summary>
        public void TrySelectPreviousHole()
        {
            if (SelectedScoreItemIndex.HasValue)
            {
                var previousHoleIndex = GetPreviousScoreItemIndex(SelectedScoreItemIndex.Value);
                TrySetSelectedScoreItem(previousHoleIndex);
            }
        }

        public void TrySelectNextHole()
        {
            TrySelectNextHole(true);
        }

        /// <summary>
        /// OnScoreChanged passes false because it reloads the view itself once afterwards.
        /// </summary>
        public void TrySelectNextHole(bool needToReloadView = true)
        {
            if (SelectedScoreItemIndex.HasValue)
            {
                var nextHoleIndex = GetNextScoreItemIndex(SelectedScoreItemIndex.Value);
                TrySetSelectedScoreItem(nextHoleIndex, needToReloadView);
            }
        }

        /// <summary>
        /// The base clear only runs when there is a selection or an edit context to drop.
        /// </summary>
        public override void ClearSelectedHole()
        {
            if (CurrentScoreChangeContext != null || SelectedScoreItemIndex != null)
            {
                CurrentScoreChangeContext = null;
                base.ClearSelectedHole();

            }

        }

        /// <summary>
        /// isUpdatingScores stops a second flush from starting while one runs; such a call returns
        /// without invoking its completionHandler. The work runs on a thread-pool task, so the
        /// handler runs off the UI thread, after the flush and before the flag is cleared.
        /// </summary>
        public void ProcessPendingScoreChanges(Action completionHandler = null)
        {
            if (isUpdatingScores)
            {
                return;
            }

            isUpdatingScores = true;
            Task.Run(async () =>
            {
                await ProcessPendingScoreChangesAsync();
                completionHandler?.Invoke();
                isUpdatingScores = false;
            });
        }

        /// <summary>
        /// Leaving the view sends any queued scores.
        /// </summary>
        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            ProcessPendingScoreChanges();
        }

        protected override void ConfigureScoreItem(ScorecardScoreItem scoreItem, IndexPair indexPath)
        {
            base.ConfigureScoreItem(scoreItem, indexPath);
            // Reset first so that only the cell matching SelectedScoreItemIndex ends up
            // highlighted.
            scoreItem.IsSelected = false;

            if (SelectedScoreItemIndex.HasValue)
            {
                if (SelectedScoreItemIndex.Value == indexPath)
                {
                    scoreItem.IsSelected = true;
                }
            }
        }

        protected override void ConfigureOutInScoreItem(ScorecardScoreOutInItem scoreItem, IndexPair indexPath)
        {
            base.ConfigureOutInScoreItem(scoreItem, indexPath);
            // While edits are queued the subtotal shows an empty HoleScore instead of totals that
            // predate those edits.
            ClearScoreDataOnPendingChanges(scoreItem);
        }

        protected override void ConfigureScoreTotalItem(ScorecardScoreTotalItem scoreItem, int index)
        {
            base.ConfigureScoreTotalItem(scoreItem, index);
            ClearScoreDataOnPendingChanges(scoreItem);

        }

        protected override void EditHoleScore(ScorecardScoreItem scoreItem, IndexPair indexPair)
        {
            // Only unsaved scorecards in quick mode use the keypad; every other case falls back to
            // the base editing flow.
            if (QuickScoreModeEnabled && !IsScorecardSaved)
            {
                // The handler runs after the new context is set, so the keypad receives the
                // context of the cell just tapped and reports back through OnScoreChanged.
                TrySetSelectedScoreItem(scoreItem, indexPair, selectedItemChangedHandler: () => RunOnUiThread(() =>
                {
                    QuickInputViewManager.ShowQuickScoreInputView(CurrentScoreChangeContext, OnScoreChanged);
                    QuickScoreKeypadVisible = true;

                    //---- analytics
                    AnalyticsFactory.ReportCasualQuickScoringModeEnabled();
                }));

                return;
            }
            base.EditHoleScore(scoreItem, indexPair);
        }

        protected override void PrompSaveActiveRound()
        {
            // Queued scores are sent first and the base save prompt runs as the completion
            // handler, on the background task.
            if (QuickScoreModeEnabled)
            {
                ProcessPendingScoreChanges(() => base.PrompSaveActiveRound());
                return;
            }
            base.PrompSaveActiveRound();
        }

        protected string GetDictionaryKey(HoleScoreChange scoreChangeContext)
        {
            return $"{scoreChangeContext.PlayerRoundId}-{scoreChangeContext.HoleNumber}";
        }

        protected void EnqueuePendingScoreChange(HoleScoreChange scoreChangeContext)
        {
            if (scoreChangeContext == null)
            {
                throw new ArgumentNullException(nameof(scoreChangeContext));
            }

            string key = GetDictionaryKey(scoreChangeContext) ?? throw new NullReferenceException();

            // Indexer assignment overwrites an existing entry for the same key instead of throwing
            // on duplicates.
            PendingScoreChanges[key] = scoreChangeContext;
        }

        protected async Task ProcessPendingScoreChangesAsync()
        {
            if (PendingScoreChanges.Count > 0)
            {
                IsLoading = true;

                try
                {
                    // Detached during the batch so score-updated events raised by the service
                    // don't re-run the handler mid-update; the finally block calls it once by hand
                    // and reattaches it.
                    RoundScoringService.ScoreUpdated -= OnRoundUpdated;

                    var holeScoreRequest = new ScoreUpdateRequest
                    {
                        HoleScores = PendingScoreChanges.Values?.ToList()
                    };
                    // All queued holes for all players go out in a single request.
                    await RoundScoringService?.UpdateRoundScore(holeScoreRequest);
                }
                catch (Exception ex)
                {
                    // On failure the error goes to HandleError, and the finally block still
                    // discards the queued changes.
                    HandleError(ex);
                }
                finally
                {
                    PendingScoreChanges.Clear();
                    OnRoundUpdated(RoundScoringService, new EventArgs());

                    RoundScoringService.ScoreUpdated += OnRoundUpdated;
                }

                IsLoading = false;
            }
        }

        protected void TrySelectNextUnscoredScoreItem()
        {
            // Scans ScoresMatrix in enumeration order and takes the first score cell flagged
            // IsNext; an empty or null matrix leaves the selection unchanged.
            MatrixEntry<ViewItem> nextEntry = null;

            if (ScoresMatrix == null || ScoresMatrix.Count() == 0)
            {
                return;
            }

            foreach (var entry in ScoresMatrix)
            {
                if (entry.Value is ScorecardScoreItem scoreItem && scoreItem.IsNext)
                {
                    nextEntry = entry;
                    break;
                }
            }

            if (nextEntry != null)
            {
                nextEntry.Value?.TriggerOnClick(force: false);
                // Scrolls the chosen cell into view after a 500 ms delay.
                RunOnUiThread(() => ((IRoundScorecardScoreInputViewManager)QuickInputViewManager).ScrollToCellIfNeeded(nextEntry.Index, wait: false, delay: 500));
            }
        }

        protected void TrySetSelectedScoreItem(IndexPair? scoreItemIndex, bool needToReloadView = true)
        {
            // A null index means there is no neighbouring cell to move to, so the keypad closes;
            // an index outside the matrix is handled the same way.
            if (!scoreItemIndex.HasValue)
            {
                RunOnUiThread(QuickInputViewManager.CloseQuickScoreInputView);
                return;
            }

            try
            {
                var scoreItem = ScoresMatrix.GetValueAtIndex(scoreItemIndex.Value) as ScorecardScoreItem;
                TrySetSelectedScoreItem(scoreItem, scoreItemIndex.Value, needToReloadView: needToReloadView);
            }
            catch (IndexOutOfRangeException)
            {
                RunOnUiThread(QuickInputViewManager.CloseQuickScoreInputView);
            }
        }

        protected void TrySetSelectedScoreItem(ScorecardScoreItem scoreItem, IndexPair index, Action selectedItemChangedHandler = null, bool needToReloadView = true)
        {
            // Context and index are set before the reload and the handler so that they, and
            // ConfigureScoreItem, see the new cell.
            CurrentScoreChangeContext = CreateScoreChangeContext(scoreItem, index);
            SelectedScoreItemIndex = index;

            // Computed now so the UI block below can enable or disable the next and previous
            // buttons, e.g. no next cell disables the next button.
            var hasNextHole = GetNextScoreItemIndex(index).HasValue;
            var hasPrevHole = GetPreviousScoreItemIndex(index).HasValue;

            if (needToReloadView)
            {
                ReloadView(forceFetch: false);
            }

            if (selectedItemChangedHandler != null)
            {
                selectedItemChangedHandler();
            }

            RunOnUiThread(() =>
            {
                // Clears any half-entered two-digit score before the keypad is used for the new
                // cell.
                QuickInputViewManager?.ResetTwoDigitsActive();
                ((IRoundScorecardScoreInputViewManager)QuickInputViewManager)?.ScrollToCellIfNeeded(index, wait: false, delay: 500);
                QuickInputViewManager?.UpdateNextHoleButton(hasNextHole);
                QuickInputViewManager?.UpdatePreviousHoleButton(hasPrevHole);
            });

        }

        protected void OnScoreChanged(int grossStrokes, bool selectsNextHole)
        {
            if (CurrentScoreChangeContext != null)
            {
                // Keypad callback: the score is queued for sending and also copied into the local
                // scorecard, so the table shows it before the server update.
                CurrentScoreChangeContext.Strokes = grossStrokes;

                EnqueuePendingScoreChange(CurrentScoreChangeContext);
                UpdateRoundScorecard(CurrentScoreChangeContext);
            }

            if (selectsNextHole)
            {
                TrySelectNextHole(needToReloadView: false);
            }

            // One reload covers both the score change and any move to the next hole.
            ReloadView(forceFetch: false);
        }

        protected void UpdateRoundScorecard(HoleScoreChange scoreChangeContext)
        {
            if (scoreChangeContext != null)
            {
                // Finds the player's scorecard in the selected group by matching ScorecardId to
                // PlayerRoundId, then that player's score for the hole; if either is missing
                // nothing is changed.
                var currentPlayerScore = GetSelectedGroupPlayersScorecards()?.FirstOrDefault(x => x.ScorecardId == scoreChangeContext.PlayerRoundId);
                var holeScore = currentPlayerScore?.Scores?.FirstOrDefault(x => x.HoleNumber == scoreChangeContext.HoleNumber);

                if (holeScore != null)
                {
                    var holePar = scoreChangeContext.HolePar;
                    // A null stroke count is stored as a gross score of 0.
                    var grossScore = scoreChangeContext.Strokes != null ? scoreChangeContext.Strokes.Value : 0;

                    holeScore.GrossScore = grossScore;
                    holeScore.GrossToPar = ScorecardUtil.GetGrossToPar(grossScore, holePar);
                    // Net values are not derived here: NetScore is cleared and NetToPar set to 0.
                    holeScore.NetScore = null;
                    holeScore.NetToPar = 0;
                }
            }
        }

        protected void ClearScoreDataOnPendingChanges(ScorecardScoreItem scoreItem)
        {
            // Only blanks data while edits are queued; with an empty queue the item keeps the data
            // set by the base configuration.
            if (PendingScoreChanges.Count > 0)
            {
                scoreItem.Data = new HoleScore();
            }
        }
    }
}
