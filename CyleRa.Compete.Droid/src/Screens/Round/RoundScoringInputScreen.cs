/*
 * Shows one golfer's hole score as editable fields and keeps them in step with
 * RoundScoringInputViewModel, which holds the values and limits and calls the Update and Restore
 * methods below. Each field change is parsed and passed to the view model at once. A fairway tap
 * sets the value and then redraws all three choices. Saving pops this screen first, so the screen
 * that asked is on top again, and then hands an update built from the request's change to the
 * request's callback.
 */
using System;
using Android.Widget;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The score input for one golfer's hole (006's RoundScoringInputViewModel): strokes, putts,
    /// penalties and the fairway, each typed; save hands the change back to the screen that asked
    /// (the hole screen's golfers, the scorecard) and returns to it.
    /// </summary>
    public class RoundScoringInputScreen : RoundScreen, IRoundScoringInputViewManager
    {
        public const string Name = "round_scoring_input";

        private readonly Request request;
        private RoundScoringInputViewModel viewModel;

        public RoundScoringInputScreen(Request request)
        {
            // A request is required because saving and ScoreChangeContext both read it, so a
            // missing one fails here rather than on the first tap.
            this.request = request ?? throw new ArgumentNullException(nameof(request));
        }

        protected override int LayoutId => Resource.Layout.screen_round_scoring_input;

        public HoleScoreChange ScoreChangeContext => request.Change;

        protected override void OnViewMade()
        {
            viewModel = new RoundScoringInputViewModel(this);
            viewModel.Initialize();
            Typed(Resource.Id.round_input_strokes, value =>
            {
                viewModel?.SetStrokes(value);
                // A count over the limit is kept at the limit: the field shows what is kept.
                if (viewModel != null && viewModel.Strokes != value)
                {
                    RestoreStrokeScoreValue();
                }
            });
            Typed(Resource.Id.round_input_putts, value => viewModel?.SetPutts(value));
            Typed(Resource.Id.round_input_penalties, value => viewModel?.SetPenalties(value));
            Tap(Resource.Id.round_input_fairway_hit, () => SetFairway(FairwayHit.Hit));
            Tap(Resource.Id.round_input_fairway_left, () => SetFairway(FairwayHit.Left));
            Tap(Resource.Id.round_input_fairway_right, () => SetFairway(FairwayHit.Right));
            Tap(Resource.Id.round_input_save, Save);
        }

        protected override void OnViewGone()
        {
            viewModel?.Dispose();
            // The handlers above use viewModel?, so edits that arrive after this are dropped. View
            // updates already posted are skipped too, because RoundScreen clears Root right after
            // this and OnUi checks Root.
            viewModel = null;
        }

        /// <summary>
        /// Each typed number goes to the view model at once (an empty field is no value).
        /// </summary>
        private void Typed(int id, Action<int?> set)
        {
            // TryParse also gives null for text that is not a whole number, such as "-" or "3a".
            // The field's text is read afresh on each change.
            Find<EditText>(id).TextChanged += (s, e) => set(int.TryParse(Find<EditText>(id).Text, out var value) ? value : null);
        }

        private void SetFairway(FairwayHit fairway)
        {
            viewModel?.SetFairway(fairway);
            // The redraw selects only the choice equal to the view model's Fairway and clears the
            // other two.
            RestoreFairwayValue();
        }

        private void Save()
        {
            var change = request.Change;
            // Popping first puts the asking screen back on top before its callback runs. The
            // update is built from request.Change, not read from this screen's fields.
            ParentFragmentManager?.PopBackStackImmediate();
            request.Save(ScoreUpdateRequest.Create(change));
        }

        public void UpdateUi() => OnUi(() =>
        {
            SetText(Resource.Id.round_input_info, viewModel.HoleInfoText);
            Show(Resource.Id.round_input_fairway, !viewModel.DrivingAccuracyHidden);
        });

        /// <summary>
        /// With a StrokesLimit of 10 the label reads "1-10". Putts and penalties start at 0
        /// instead.
        /// </summary>
        public void UpdateStrokeScoreLimit() => OnUi(() => SetText(Resource.Id.round_input_strokes_limit, "1-" + viewModel.StrokesLimit));

        public void UpdateOtherScoreLimits() => OnUi(() =>
        {
            SetText(Resource.Id.round_input_putts_limit, "0-" + viewModel.PuttsLimit);
            SetText(Resource.Id.round_input_penalties_limit, "0-" + viewModel.PenaltiesLimit);
        });

        /// <summary>
        /// A null value empties the field.
        /// </summary>
        public void RestoreStrokeScoreValue() => OnUi(() => SetText(Resource.Id.round_input_strokes, viewModel.Strokes?.ToString() ?? string.Empty));

        public void RestoreOtherScoreValues() => OnUi(() =>
        {
            SetText(Resource.Id.round_input_putts, viewModel.Putts?.ToString() ?? string.Empty);
            SetText(Resource.Id.round_input_penalties, viewModel.Penalties?.ToString() ?? string.Empty);
        });

        public void RestoreFairwayValue() => OnUi(() =>
        {
            Find<TextView>(Resource.Id.round_input_fairway_hit).Selected = viewModel.Fairway == FairwayHit.Hit;
            Find<TextView>(Resource.Id.round_input_fairway_left).Selected = viewModel.Fairway == FairwayHit.Left;
            Find<TextView>(Resource.Id.round_input_fairway_right).Selected = viewModel.Fairway == FairwayHit.Right;
        });

        /// <summary>
        /// The hole score to change and what saving it does.
        /// </summary>
        public record Request(HoleScoreChange Change, Action<ScoreUpdateRequest> Save);
    }
}
