/*
 * Shows a round's challenge results as rows in one list, ranked by the order of the view model's
 * player cards. Bind stores the outing round detail on the screen, then builds the view model from
 * the loading side-games task with this screen as its view manager. After that, the view model
 * calls UpdateUI to redraw. OnDestroyView disposes the view model, which is the only reference the
 * screen keeps to it.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// A round's challenge results (006's PendingResultsViewModel), in the past scores and games
    /// screen: the golfers ranked, each with the stages of their challenges and what they won or
    /// lost; a notice while any golfer's score is still to be saved.
    /// </summary>
    public class PendingResultsScreen : ResultsScreen, IPendingResultsViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "pending_results";
        private readonly Source source;
        private PendingResultsViewModel viewModel;

        /// <summary>
        /// The round's side games (loading) and the outing round they belong to.
        /// </summary>
        public class Source
        {
            public Source(Task<GamesChallenges> sideGames, GolfOutingRoundDetail outingRound)
            {
                SideGames = sideGames;
                OutingRound = outingRound;
            }

            public Task<GamesChallenges> SideGames { get; }

            public GolfOutingRoundDetail OutingRound { get; }
        }

        public PendingResultsScreen(Source source)
        {
            this.source = source;
        }

        /// <summary>
        /// Set from the Source in Bind before the view model is created; the view model receives
        /// only the side-games task and this screen, so this property is how the round detail
        /// reaches it.
        /// </summary>
        public GolfOutingRoundDetail OutingRoundDetail { get; set; }

        protected override int LayoutId => Resource.Layout.screen_pending_results;

        protected override void Bind()
        {
            // Copied before the view model is made so the property is set when the view model is
            // created and initialized.
            OutingRoundDetail = source.OutingRound;
            viewModel = new PendingResultsViewModel(source.SideGames, this);
            viewModel.Initialize();
        }

        public override void OnDestroyView()
        {
            // Null-conditional because the view model only exists once Bind has run.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void UpdateUI() => OnUi(() =>
        {
            // The notice is only visible while results are pending, but its text is set on every
            // update.
            Show(Resource.Id.res_pr_notice, viewModel.IsPending);
            // The notice body wording depends on whether notification permission is granted.
            SetText(Resource.Id.res_pr_notice, $"{TextResource.PendingResultsNoticeHeader}: {(viewModel.HasNotificationPermission ? TextResource.PendingResultsNoticeBodyWithPermission : TextResource.PendingResultsNoticeBody)}");
            // Clearing first makes each call a full rebuild rather than an append.
            Find<Android.Widget.LinearLayout>(Resource.Id.res_pr_list).RemoveAllViews();
            for (var i = 0; i < viewModel.PlayerCards.Count; i++)
            {
                var card = viewModel.PlayerCards[i];
                // Ranks are the card's position in the list plus one, so the first card shows "1".
                // Gross strokes are followed by net in brackets, as in "85 (72)", and earnings
                // appear only when the card allows. The current golfer's row is marked Selected.
                AddRow(Resource.Id.res_pr_list, Resource.Id.res_pr_player, $"{i + 1}  {card.Name}  {card.GrossStrokes} ({card.NetStrokes})" + (card.ShowEarnings ? $"  {card.TotalEarningsString}" : string.Empty)).Selected = card.IsCurrentUser;
                // Each card's challenges are written out stage by stage, one row per stage,
                // directly under the golfer's row.
                foreach (var challenge in card.ChallengeResults)
                {
                    foreach (var stage in challenge.StageResults)
                    {
                        AddRow(Resource.Id.res_pr_list, Resource.Id.res_pr_stage, $"{challenge.ChallengeName}  {stage.StageName}  {stage.Position}  {stage.ToParValue}  {stage.NetEarningsValue}");
                    }
                }
            }
        });

        /// <summary>
        /// True only for Granted; every other status counts as no permission.
        /// </summary>
        public async Task<bool> HasNotificationPermissionAsync() => await Permissions.CheckStatusAsync<Permissions.PostNotifications>() == PermissionStatus.Granted;
    }
}
