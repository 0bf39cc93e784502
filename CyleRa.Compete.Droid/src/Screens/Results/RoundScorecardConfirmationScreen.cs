/*
 * Shows a finished round's course and each golfer's gross and net totals straight from the outing
 * round detail given to the constructor. Bind wires the post and scorecard buttons, draws those
 * rows, then starts the view model's asynchronous initialization without waiting for it. As the
 * view model learns more, it calls back to enable or disable posting, reveal the scorecard button
 * and show the posted header. OnDestroyView disposes it.
 */
using System.Linq;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// A finished round's scorecard to confirm (006's RoundScorecardConfirmationViewModel): each
    /// golfer's totals, and the post button that opens the post-score sheet where the handicap
    /// region check and the golfer's linked handicap allow posting.
    /// </summary>
    public class RoundScorecardConfirmationScreen : ResultsScreen, IRoundScorecardConfirmationViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "round_scorecard_confirmation";
        private RoundScorecardConfirmationViewModel viewModel;

        public RoundScorecardConfirmationScreen(GolfOutingRoundDetail outingRound)
        {
            // Stored before Bind, which reads it for the course, the player rows and the view
            // model's initialization.
            OutingRoundDetail = outingRound;
        }

        public GolfOutingRoundDetail OutingRoundDetail { get; set; }

        protected override int LayoutId => Resource.Layout.screen_round_scorecard_confirmation;

        protected override void Bind()
        {
            viewModel = new RoundScorecardConfirmationViewModel(this);
            // PlayerRound is read when the button is tapped, not at bind time. ReloadView goes
            // along so this screen refreshes after a post.
            Root.FindViewById(Resource.Id.res_confirm_post).Click += (s, e) => MainActivity.Current?.OpenScreen(LinkHandicapPostScoreScreen.Name, new LinkHandicapPostScoreScreen.Request(viewModel.PlayerRound, viewModel.ReloadView));
            Root.FindViewById(Resource.Id.res_confirm_scorecard).Click += (s, e) => MainActivity.Current?.OpenScreen(ScoresGamesScreen.Name, ScoresGamesScreen.Ids(OutingRoundDetail));
            // Null-safe all the way, so a missing detail or course only leaves the course name
            // unset.
            SetText(Resource.Id.res_confirm_course, OutingRoundDetail?.GolfCourseSummary?.CourseName);
            // With no detail or no player rounds, no player rows are drawn.
            foreach (var round in OutingRoundDetail?.PlayerRounds ?? Enumerable.Empty<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundDetail>())
            {
                // Each golfer's row reads as gross strokes followed by net in brackets, as in "85
                // (72)".
                AddRow(Resource.Id.res_confirm_players, Resource.Id.res_confirm_player, $"{round.PlayerDisplayName}  {round.TotalGrossStrokes} ({round.TotalNetStrokes})");
            }

            // Started last, after the buttons and rows exist; the task is discarded, so Bind
            // returns before it finishes.
            _ = viewModel.InitializeAsync(OutingRoundDetail);
        }

        public override void OnDestroyView()
        {
            // Null-conditional because the view model only exists once Bind has run.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void UpdateUi() => OnUi(() =>
        {
            // The posted header is only visible once the round has been scored in the handicap
            // provider.
            Show(Resource.Id.res_confirm_posted, viewModel.ScoredInProvider);
            // With no player round yet, the format argument is null and the strokes slot is filled
            // with nothing.
            SetText(Resource.Id.res_confirm_posted, string.Format(TextResource.PostScoreHeaderText, viewModel.PlayerRound?.TotalGrossStrokes));
        });

        public void EnableLinkedHandicapPostScoreBtn() => OnUi(() => Root.FindViewById(Resource.Id.res_confirm_post).Enabled = true);

        public void DisableLinkedHandicapPostScoreBtn() => OnUi(() => Root.FindViewById(Resource.Id.res_confirm_post).Enabled = false);

        public void SetScorecardBtn() => OnUi(() => Show(Resource.Id.res_confirm_scorecard, true));
    }
}
