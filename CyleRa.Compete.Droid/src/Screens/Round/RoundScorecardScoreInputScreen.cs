using System;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The in-round scorecard that takes scores (006's RoundScorecardScoreInputViewModel; with
    /// quick input, RoundScorecardQuickInputViewModel): a tapped cell opens the score input, or in
    /// quick mode the keypad (1 to 12 strokes, then on to the next hole); the primary action saves,
    /// submits or modifies the round. The scorecard part of the in-round scores and games, on its
    /// provider (else the round's own).
    /// </summary>
    public class RoundScorecardScoreInputScreen : RoundScorecardScreen, IRoundScorecardQuickInputViewManager
    {
        public const string Name = "round_scorecard_score_input";
        public const string QuickName = "round_scorecard_quick_input";

        private readonly bool quick;
        private HoleScoreChangedHandler keypad;

        public RoundScorecardScoreInputScreen(bool quick, IRoundScorecardProvider provider)
        {
            this.quick = quick;
            ScorecardProvider = provider ?? ScoresGamesProviderFactory.Create(Locator.Get<IRoundScoringService>());
        }

        public override IRoundScorecardProvider ScorecardProvider { get; }

        public IRoundGameManager RoundGameManager => Locator.Get<IRoundGameManager>();

        private RoundScorecardScoreInputViewModel ScoreInput => ViewModel as RoundScorecardScoreInputViewModel;

        private RoundScorecardQuickInputViewModel QuickInput => ViewModel as RoundScorecardQuickInputViewModel;

        protected override RoundScorecardViewModel CreateViewModel()
        {
            var scoring = Locator.Get<IRoundScoringService>();
            var cache = Locator.Get<ICompeteRoundScoringCache>();
            var profiles = Locator.Get<ICustomerProfileService>();
            return quick ? new RoundScorecardQuickInputViewModel(this, scoring, cache, profiles) : new RoundScorecardScoreInputViewModel(this, scoring, cache, profiles);
        }

        protected override void OnViewMade()
        {
            Tap(Resource.Id.round_card_primary, () => ScoreInput?.PerformPrimaryAction());
            Show(Resource.Id.round_card_action_info, true);
            Show(Resource.Id.round_card_primary, true);
            Show(Resource.Id.round_card_quick, quick);
            Find<Switch>(Resource.Id.round_card_quick).CheckedChange += (s, e) =>
            {
                if (QuickInput != null && Find<Switch>(Resource.Id.round_card_quick).Checked != QuickInput.QuickScoreModeEnabled)
                {
                    QuickInput.ToggleQuickScoreMode();
                }
            };
            var keys = Find<LinearLayout>(Resource.Id.round_card_keys);
            for (var strokes = 1; strokes <= 12; strokes++)
            {
                var value = strokes;
                Row(keys, Resource.Id.round_card_key, value.ToString(), () => keypad?.Invoke(value, true));
            }

            Tap(Resource.Id.round_card_key_next, () => QuickInput?.TrySelectNextHole());
            Tap(Resource.Id.round_card_key_previous, () => QuickInput?.TrySelectPreviousHole());
            Tap(Resource.Id.round_card_keypad_close, () =>
            {
                CloseQuickScoreInputView();
                QuickInput?.ClearSelectedHole();
            });
            base.OnViewMade();
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewActivated();
        }

        public override void OnPause()
        {
            // Quick mode sends the scores typed so far.
            ViewModel?.ViewDeactivated();
            base.OnPause();
        }

        public override void UpdateUi(bool forceUpdate = false)
        {
            base.UpdateUi(forceUpdate);
            OnUi(() =>
            {
                SetText(Resource.Id.round_card_action_info, ScoreInput.ActionInfoText);
                SetText(Resource.Id.round_card_primary, ScoreInput.PrimaryActionText);
                Find<Button>(Resource.Id.round_card_primary).Enabled = ScoreInput.GetPrimaryActionState() != PrimaryActionButtonState.Disabled;
            });
        }

        public void OnPlayerScoreUpdated(IndexPair scoreItemIndexPath) => OnUi(ShowScores);

        /// <summary>
        /// Opens the score input for the cell's hole; what it saves goes to the scorecard shown
        /// again once that has loaded (a loading scorecard takes no score), then it lets the cell go.
        /// </summary>
        public void ShowScoreUpdateView(HoleScoreChange scoreChangeContext) =>
            Open(RoundScoringInputScreen.Name, new RoundScoringInputScreen.Request(scoreChangeContext, request =>
            {
                var card = ScoreInput;
                if (card == null)
                {
                    return;
                }

                EventHandler loaded = null;
                loaded = (s, e) =>
                {
                    card.LoadingComplete -= loaded;
                    card.UpdateScore(request, card.ClearSelectedHole);
                };
                card.LoadingComplete += loaded;
            }));

        /// <summary>
        /// Closes the scores and games this scorecard is a part of.
        /// </summary>
        public void CloseScorecardView() => OnUi(() => (ParentFragment ?? this).ParentFragmentManager?.PopBackStackImmediate());

        /// <summary>
        /// The saved round's screens close: the confirmation opens over the Play tab, which back returns to.
        /// </summary>
        public void ContinueToConfirmationView(GolfOutingRoundDetail outingRoundDetail) => OnUi(() =>
        {
            ShowPlay();
            Open(Results.RoundScorecardConfirmationScreen.Name, outingRoundDetail);
        });

        public void ShowPlayTab() => ShowPlay();

        /// <summary>
        /// Every cell of the grid is on the screen at once, so none needs scrolling to.
        /// </summary>
        public void ScrollToCellIfNeeded(IndexPair indexPair, bool wait = false, int delay = 500)
        {
        }

        #region Quick input (IRoundScorecardQuickInputViewManager)

        public void ShowQuickScoreInputView(HoleScoreChange scoreChangeContext, HoleScoreChangedHandler scoreChangedCallback)
        {
            keypad = scoreChangedCallback;
            OnUi(() => Show(Resource.Id.round_card_keypad, true));
        }

        public void CloseQuickScoreInputView()
        {
            keypad = null;
            if (QuickInput != null)
            {
                QuickInput.QuickScoreKeypadVisible = false;
            }

            OnUi(() => Show(Resource.Id.round_card_keypad, false));
        }

        public void UpdateQuickScoreToggle() => OnUi(() => Find<Switch>(Resource.Id.round_card_quick).Checked = QuickInput?.QuickScoreModeEnabled == true);

        public void UpdateNextHoleButton(bool showOrHide) => OnUi(() => Show(Resource.Id.round_card_key_next, showOrHide));

        public void UpdatePreviousHoleButton(bool showOrHide) => OnUi(() => Show(Resource.Id.round_card_key_previous, showOrHide));

        /// <summary>
        /// The keypad has a key for every score from 1 to 12, so no first digit waits for a second.
        /// </summary>
        public void ResetTwoDigitsActive()
        {
        }

        #endregion
    }
}
