/*
 * Drives the scorecard screen where a golfer enters hole scores during a round, on top of the base
 * scorecard view model. It loads the round game from the scoring service, makes cells of editable
 * player scorecards clickable, marks the next hole to score, and sends score edits back through
 * the service. Its flags and round state also pick the primary button's state: modify round, save,
 * submit, view confirmation or disabled. Handlers for the service's score, round and finalize
 * events, and for the base's loading-complete event, are attached in the constructor and detached
 * in Dispose; reloads that arrive while loading are held until loading completes.
 */
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundScorecardScoreInputViewModel : RoundScorecardViewModel
    {
        protected bool isUpdatingScores = false;
        /// <summary>
        /// Set while a primary action runs; the modify-round branch checks it, so a tap during the
        /// awaited confirmation refresh does not also open modify round.
        /// </summary>
        protected bool isProcessingPrimaryAction = false;
        /// <summary>
        /// Time of the last end-round prompt, used to debounce taps; it starts at
        /// DateTime.MinValue, so the first prompt always goes through.
        /// </summary>
        protected DateTime LastPromptedSave;

        /// <summary>
        /// Null when the view manager does not implement the score-input interface;
        /// RoundGameManager then becomes null as well.
        /// </summary>
        protected IRoundScorecardScoreInputViewManager ScoreInputViewManager
            => ViewManager as IRoundScorecardScoreInputViewManager;

        protected IRoundGameManager RoundGameManager =>
            ScoreInputViewManager?.RoundGameManager;

        protected IRoundScoringService RoundScoringService { get; }
        protected ICompeteRoundScoringCache RoundScoringCache { get; set; }
        public bool IsPlayingRound => RoundGame != null;
        public bool IsScorecardEditable => IsMainGroupSelected;
        public bool IsScoringCompetition => RoundGame?.IsCompetitionRound ?? false;
        public bool IsScorecardSaved { get; protected set; } = false;

        public IndexPair? SelectedScoreItemIndex { get; set; }
        /// <summary>
        /// Empty once the scorecard is saved; otherwise a review prompt when editable, or an
        /// already-saved notice when not, worded for competition or casual play.
        /// </summary>
        public string ActionInfoText =>
            IsScorecardSaved ? string.Empty : IsScorecardEditable
                ? IsScoringCompetition ? TextResource.ReviewBeforeSubmitting : TextResource.ReviewBeforeSaving
                : IsScoringCompetition ? TextResource.YourScorecardAlreadySubmitted : TextResource.YourScorecardAlreadySaved;

        public string PrimaryActionText => GetPrimaryActionText();

        /// <summary>
        /// A disabled button still shows the label it would have when enabled, submit for
        /// competitions and save otherwise; unknown states fall back to modify round.
        /// </summary>
        public virtual string GetPrimaryActionText()
        {
            switch (GetPrimaryActionState())
            {
                case PrimaryActionButtonState.Disabled:
                    return IsScoringCompetition ? TextResource.SubmitScore : TextResource.SaveRound;
                case PrimaryActionButtonState.ModifyRound:
                    return TextResource.ModifyRound;
                case PrimaryActionButtonState.SaveRound:
                    return TextResource.SaveRound;
                case PrimaryActionButtonState.SubmitScore:
                    return TextResource.SubmitScore;
                case PrimaryActionButtonState.ViewConfirmation:
                    return TextResource.ViewConfirmation;
                default:
                    return TextResource.ModifyRound;

            }
        }

        /// <summary>
        /// Example: a casual round half scored with no round finalized gives ModifyRound, and the
        /// same competition round gives Disabled. With no player rounds the round counts as
        /// complete, and since no round game means not playing, the result is ViewConfirmation if
        /// saved and Disabled otherwise.
        /// </summary>
        public PrimaryActionButtonState GetPrimaryActionState()
        {
            var playerRounds = RoundGame?.GolfOutingRound?.PlayerRounds;
            var isRoundCompleted = playerRounds?.IsNineHoleScoringComplete(RoundGame.UserPlayerRound) ?? true;
            var isAnyRoundFinalized = playerRounds?.IsAnyRoundFinalized() ?? false;
            if (isRoundCompleted)
            {
                if (IsScorecardSaved)
                    return PrimaryActionButtonState.ViewConfirmation;
                else if (IsPlayingRound && IsScorecardEditable)
                    return IsScoringCompetition ? PrimaryActionButtonState.SubmitScore : PrimaryActionButtonState.SaveRound;
            }
            else if (!IsScoringCompetition && !isAnyRoundFinalized)
            {
                return PrimaryActionButtonState.ModifyRound;
            }
            return PrimaryActionButtonState.Disabled;
        }

        public RoundScorecardScoreInputViewModel(IRoundScorecardScoreInputViewManager viewManager,
            IRoundScoringService roundScoringService,
            ICompeteRoundScoringCache roundScoringCache,
            ICustomerProfileService profileService)
            : base(viewManager, profileService)
        {
            // Both dependencies are checked before the event handlers are attached, because
            // RegisterEvents subscribes to RoundScoringService.
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
            RoundScoringCache = roundScoringCache ?? throw new ArgumentNullException(nameof(roundScoringCache));
            UnregisterEvents();
            RegisterEvents();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Detaching keeps service events from reaching a view model that has been disposed.
            UnregisterEvents();
        }

        public override void Initialize()
        {
            // Without a scorecard provider there is nothing to build, so the play tab is shown and
            // the base initialization is skipped.
            if (ViewManager.ScorecardProvider == null)
            {
                RunOnUiThread(() =>
                {
                    ScoreInputViewManager.ShowPlayTab();
                });
            }
            else
            {
                base.Initialize();
            }
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            await SetNextHoleAsync();
            // NextHoleIndex is null when the forward walk from the current hole finds no editable
            // cell without a score.
            if (NextHoleIndex != null)
            {
                RunOnUiThread(() =>
                {
                    ScoreInputViewManager.ScrollToCellIfNeeded(NextHoleIndex.Value, true, 500);
                });
            }
        }

        public virtual void PerformPrimaryAction()
        {
            // Fire-and-forget: any exception from the task is not observed here.
            _ = PerformPrimaryActionAsync();
        }

        public virtual async Task PerformPrimaryActionAsync()
        {
            var primaryActionState = GetPrimaryActionState();
            if (primaryActionState == PrimaryActionButtonState.Disabled) return;
            if (primaryActionState == PrimaryActionButtonState.ModifyRound && !isProcessingPrimaryAction)
                ViewManager.ShowModifyRound();
            else if (primaryActionState == PrimaryActionButtonState.ViewConfirmation)
            {
                isProcessingPrimaryAction = true;
                IsLoading = true;
                try
                {
                    // The finally clears loading even when the refresh throws; in that case the
                    // confirmation view is not opened and the exception leaves this method.
                    await RefreshData(true);
                }
                finally
                {
                    IsLoading = false;
                    isProcessingPrimaryAction = false;
                }
                RunOnUiThread(() => ScoreInputViewManager.ContinueToConfirmationView(RoundGame.GolfOutingRound));
            }
            else
            {
                isProcessingPrimaryAction = true;
                // Save and submit both go through the end-round prompt rather than ending the
                // round directly.
                PrompSaveActiveRound();
            }
            // Reached by every branch that does not throw, so the flag does not stay set.
            isProcessingPrimaryAction = false;
        }

        public void UpdateScore(ScoreUpdateRequest scoreUpdateRequest, Action completionHandler = null)
        {
            // Edits are ignored unless the main group is selected.
            if (!IsScorecardEditable) return;

            ExecuteLoadingTask(async () =>
            {
                await RoundScoringService?.UpdateRoundScore(scoreUpdateRequest);
                // Runs only after the service update finishes without throwing.
                completionHandler?.Invoke();
            }, true);
        }

        public override void HandleError(Exception error)
        {
            // Loading is cleared first, as the base handling does: a view model whose scorecard left
            // while it reloaded is disposed then, and goes to the base handling, which tells the
            // golfer nothing.
            IsLoading = false;
            // The alert is handled only when a view manager exists to show it. For
            // scoring-not-permitted and invalid-entry competition errors, the alert's OK action
            // also closes the scorecard.
            var isHandled = BaseViewManager != null && ErrorUtil.TryHandleError(error, alertBuilder =>
            {
                if (error is CompetitionException competitionException)
                {
                    switch (competitionException.Error)
                    {
                        case CompetitionError.ScoringNotPermitted:
                        case CompetitionError.InvalidEntry:
                            alertBuilder.AddAction(TextResource.DialogActionOK, CyleRa.Compete.Alerts.Models.AlertActionStyle.Default, (a) => ScoreInputViewManager.CloseScorecardView());
                            break;
                    }

                }

            });

            if (!isHandled)
            {
                base.HandleError(error);
            }
        }

        public virtual void ClearSelectedHole()
        {
            // Selection is worked out again from this index on every configuration pass, so
            // clearing it and reloading leaves every cell unselected.
            SelectedScoreItemIndex = null;
            ReloadView(false);
        }

        #region Protected

        bool NextHoleMarked { get; set; } = false;
        /// <summary>
        /// Reset to a position past every cell before each build; SetNextHoleAsync overwrites it.
        /// </summary>
        IndexPair? NextHoleIndex { get; set; } = null;
        ScorecardScoreItem NextScoreItem { get; set; } = null;
        protected override async Task RefreshData(bool forceFetch = false)
        {
            await base.RefreshData(forceFetch);
            await GetRoundGame(forceFetch);
            // Throwing here stops the save and confirmation paths from going on with a null round
            // game.
            if (!IsPlayingRound)
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);
        }

        protected override void BuildScorecardItems()
        {
            NextHoleMarked = false;
            // Clearing the next-hole state before the base rebuilds the cells drops any reference
            // to a cell from the previous build.
            NextHoleIndex = new IndexPair(int.MaxValue, int.MaxValue);
            NextScoreItem = null;
            base.BuildScorecardItems();
        }

        protected override async Task SetNextHoleAsync()
        {
            await base.SetNextHoleAsync();
            var currentHole = await RoundScoringCache.GetCurrentHoleNumber() ?? 1;

            // Holes 1 to 9 map to columns 0 to 8, while later holes keep their number as the
            // column, so column 9 is never picked directly. Example: hole 3 gives column 2, and
            // hole 12 gives column 12. Only row 0 is looked at.
            if (currentHole <= 9)
            {
                currentHole--;
            }

            NextScoreItem = ScoresMatrix[0, currentHole] as ScorecardScoreItem;
            NextHoleIndex = new IndexPair(0, currentHole);


            if (NextScoreItem.HasScore)
            {
                // Walks forward past scored cells. If the walk runs off the end, NextHoleIndex
                // becomes null and NextScoreItem keeps the last scored cell visited, which is then
                // the one flagged.
                while (NextHoleIndex != null && NextScoreItem.HasScore)
                {
                    NextHoleIndex = GetNextScoreItemIndex(NextHoleIndex.Value);
                    if (NextHoleIndex != null)
                        NextScoreItem = ScoresMatrix[NextHoleIndex.Value.I, NextHoleIndex.Value.J] as ScorecardScoreItem;
                }
            }

            if (NextScoreItem != null)
                NextScoreItem.IsNext = true;
        }

        protected override ScorecardScoreItem CreateScoreItem(PlayerScorecard playerScorecard, HoleScore holeScore)
        {
            var scoreItem = base.CreateScoreItem(playerScorecard, holeScore);
            // Editability comes from the player's scorecard, so every cell of one player shares
            // it.
            scoreItem.IsEditable = playerScorecard.Editable;
            return scoreItem;
        }

        protected override void ConfigureScoreItem(ScorecardScoreItem scoreItem, IndexPair indexPath)
        {
            base.ConfigureScoreItem(scoreItem, indexPath);

            scoreItem.IsReadonly = false;
            if (scoreItem.IsEditable)
            {
                scoreItem.Clickable = true;
                // The lambda captures this cell's index, so each click edits the cell it came
                // from.
                scoreItem.Click = () => EditHoleScore(scoreItem, indexPath);
            }

            scoreItem.IsSelected = false;
            if (SelectedScoreItemIndex != null && SelectedScoreItemIndex.Value == indexPath)
            {
                scoreItem.IsSelected = true;
            }
        }

        /// <summary>
        /// Set when an update arrives mid-load. Many such events still produce only one deferred
        /// reload, in OnLoadingCompleted.
        /// </summary>
        public bool RefreshScheduled { get; set; }
        protected void OnRoundUpdated(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                RefreshScheduled = true;
                return;
            }
            ReloadView(true);
        }

        public virtual void OnLoadingCompleted(object sender, EventArgs e)
        {
            if (RefreshScheduled)
            {
                RefreshScheduled = false;
                ReloadView(true);
            }
        }

        protected void OnRoundFinalized(object sender, GolfOutingRoundDetail outingRound)
        {
            // Set before the async work so that edits and the primary button change at once, even
            // while the finalized scorecard is still loading.
            IsScorecardSaved = true;
            ExecuteLoadingTask(async () =>
            {
                var userProfile = await CyleRa.Compete.Bootstrapping.Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().GetUserProfileAsync();
                var userGuid = new Guid(userProfile?.Guid ?? string.Empty);
                // The provider is built from the finalized outing round passed with the event, not
                // from the cached round game, and the cells are rebuilt from the scorecard it
                // returns.
                var rounsProvider = RoundScorecardProviderFactory.Create(outingRound, userGuid, (CompetitionSummary)RoundGame?.Competition);
                var roundScorecard = await rounsProvider.GetRoundScorecard();
                RoundScorecard = roundScorecard;
                BuildScorecardItems();
                RunOnUiThread(() => ViewManager.UpdateUi(false));
                RunOnUiThread(() => ViewManager.OnScorecardUpdated(false));
            }, false);
        }

        protected void RegisterEvents()
        {
            // Unregistering first means repeated calls never attach a handler twice, which would
            // reload twice for each event.
            UnregisterEvents();
            // Score changes and round changes share one handler, because both only need a reload.
            RoundScoringService.ScoreUpdated += OnRoundUpdated;
            RoundScoringService.RoundUpdated += OnRoundUpdated;
            RoundScoringService.RoundFinalized += OnRoundFinalized;
            LoadingComplete += OnLoadingCompleted;
        }

        protected void UnregisterEvents()
        {
            RoundScoringService.ScoreUpdated -= OnRoundUpdated;
            RoundScoringService.RoundUpdated -= OnRoundUpdated;
            RoundScoringService.RoundFinalized -= OnRoundFinalized;
            LoadingComplete -= OnLoadingCompleted;
        }

        protected async Task GetRoundGame(bool forceFetch = false)
        {
            var roundGame = RoundGame;
            // The cached round game is reused unless it is missing or a fetch is forced; the
            // result can still be null.
            if (roundGame == null || forceFetch)
                roundGame = await RoundScoringService.GetRoundGame();
            RoundGame = roundGame;
        }

        protected virtual void EditHoleScore(ScorecardScoreItem scoreItem, IndexPair indexPair)
        {
            if (IsScorecardSaved || !scoreItem.IsEditable)
                return;
            // The selection is recorded before the reload so the tapped cell is drawn highlighted.
            // The reload happens even when no context can be built.
            SelectedScoreItemIndex = indexPair;
            var scoreChangeContext = CreateScoreChangeContext(scoreItem, indexPair);
            if (scoreChangeContext != null)
            {
                RunOnUiThread(() => ScoreInputViewManager.ShowScoreUpdateView(scoreChangeContext));
            }
            ReloadView(false);
        }

        protected virtual HoleScoreChange CreateScoreChangeContext(ScorecardScoreItem scoreItem, IndexPair indexPair)
        {
            var holeNumber = scoreItem.HoleNumber;
            // Prefers the live round game's outing round and falls back to the one on the loaded
            // scorecard.
            var outingRound = RoundGame?.GolfOutingRound ?? RoundScorecard?.OutingRound;
            return RoundGameManager?.CreateScoreChangeContext(holeNumber, outingRound, scoreItem.PlayerRoundId);
        }

        protected virtual void PrompSaveActiveRound()
        {
            var timeSinceLastPrompt = DateTime.Now.Subtract(LastPromptedSave);
            // A tap within 2 seconds is dropped but still restarts the window. Example: taps at 0
            // s, 1.5 s and 3 s prompt only once, at 0 s; a tap at 5.1 s prompts again.
            if (timeSinceLastPrompt.TotalSeconds < 2)
            {
                LastPromptedSave = DateTime.Now;
                return;
            }
            LastPromptedSave = DateTime.Now;

            // Next saves and ends the round; Exit ends it without saving.
            var flow = new EndRoundFlow.Builder()
                .SetNext(() => EndActiveRound(true))
                .SetExit(() => EndActiveRound(false))
                .SetFinalStep(true)
                .Build();
            RoundEndUtil.PromptToEndRound(ViewManager, flow);
        }

        protected void EndActiveRound(bool saveRound)
        {
            ExecuteLoadingTask(async () =>
            {
                if (saveRound)
                {
                    IsLoading = true;
                    // A forced refresh first makes sure a player round exists before the round is
                    // ended with saving.
                    await RefreshData(true);
                    var outingRoundDetail = await RoundScoringService.EndPlayerRound(true);
                    IsLoading = false;
                    RunOnUiThread(() => ScoreInputViewManager.ContinueToConfirmationView(outingRoundDetail));
                }
                else
                {
                    await RoundEndUtil.EndPlayerRoundWithoutSaving(RoundScoringService);
                    // Ending without saving closes the scorecard instead of showing a
                    // confirmation.
                    RunOnUiThread(ScoreInputViewManager.CloseScorecardView);
                }
            }, true);
        }

        /// <summary>
        /// Returns the first entry, in the matrix's enumeration order, whose index compares greater
        /// than the given one and which is an editable score cell; it returns null when there is no
        /// matrix or no such entry.
        /// </summary>
        protected IndexPair? GetNextScoreItemIndex(IndexPair index)
        {

            if (ScoresMatrix == null) return null;

            foreach (var entry in ScoresMatrix)
            {
                if (entry is null || entry.Index <= index)
                    continue;

                if (ShouldSkipViewItem(entry.Value))
                    continue;

                return entry.Index;
            }

            return null;
        }

        protected IndexPair? GetPreviousScoreItemIndex(IndexPair index)
        {
            if (ScoresMatrix == null) return null;

            // Walks the matrix backwards, so the result is the nearest earlier editable score
            // cell.
            foreach (var entry in ScoresMatrix.Reverse())
            {
                if (entry is null || entry.Index >= index)
                    continue;

                if (ShouldSkipViewItem(entry.Value))
                    continue;

                return entry.Index;
            }

            return null;
        }

        protected bool ShouldSkipViewItem(Base.Models.ViewItem viewItem)
        {
            // The check is for the exact type, so subclasses of ScorecardScoreItem are skipped
            // too, as are cells that are not editable.
            if (viewItem.GetType() != typeof(ScorecardScoreItem))
                return true;

            return (viewItem as ScorecardScoreItem) is { IsEditable: false };
        }

        #endregion Protected
    }
}
