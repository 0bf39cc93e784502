/*
 * Shows a past round's scores and games on top of the shared scores-and-games screen, with a view
 * model built from the round's three ids. After the base update it works out two things. Keep and
 * delete buttons appear only when that player round has a shared scorecard and belongs to a golfer
 * other than the round's creator. A flag allows the results and payouts parts only when the round
 * has side games and the wagering check passes. Games-mode switches then read that flag.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// Scores and games of a past round (006's PastScoresGamesViewModel), opened from the round
    /// history: the scorecard and games parts, keeping or deleting the scorecard (one another golfer
    /// kept for this golfer), and in the games part the challenge results and payouts where the
    /// wagering region check allows.
    /// </summary>
    public class PastScoresGamesScreen : ScoresGamesScreen, IPastScoresGamesViewManager
    {
        /// <summary>
        /// The new constant hides the base screen's name, so this screen is opened under its own
        /// key.
        /// </summary>
        public new const string Name = "past_scores_games";
        private bool wageringAllowed;

        public PastScoresGamesScreen(int[] ids) : base(ids)
        {
        }

        /// <summary>
        /// The cast holds because CreateViewModel below always makes a PastScoresGamesViewModel.
        /// </summary>
        private PastScoresGamesViewModel PastViewModel => (PastScoresGamesViewModel)ViewModel;

        protected override int LayoutId => Resource.Layout.screen_past_scores_games;

        /// <summary>
        /// RoundIds needs three entries, in the order Ids builds them (outing, outing round, player
        /// round), and must not be null here.
        /// </summary>
        protected override BaseScoresGamesViewModel CreateViewModel() => new PastScoresGamesViewModel(this, Locator.Get<IPlayerRoundsService>(), RoundIds[0], RoundIds[1], RoundIds[2]);

        protected override void Bind()
        {
            base.Bind();
            Root.FindViewById(Resource.Id.res_sg_keep).Click += (s, e) => PastViewModel.AcceptScorecardAsync();
            Root.FindViewById(Resource.Id.res_sg_delete).Click += (s, e) => PastViewModel.DeleteScorecardAsync();
        }

        public override async Task UpdateUiAsync()
        {
            await base.UpdateUiAsync();
            // Keeping and deleting answer a shared scorecard another golfer kept for this golfer.
            var round = OutingRound?.PlayerRounds?.FirstOrDefault(r => r.PlayerRoundId == RoundIds[2]);
            // For example, with a shared scorecard id, a round golfer with customer id 7 and a
            // creator with id 5, the buttons show; with a creator id of 7 they stay hidden.
            var keptForThem = round?.SharedScorecardId != null && round.PlayerCustomerId != OutingRound.CreatedBy?.CustomerId;
            OnUi(() =>
            {
                Show(Resource.Id.res_sg_keep, keptForThem);
                Show(Resource.Id.res_sg_delete, keptForThem);
            });
            // The wagering check runs only when side games exist; until this line finishes,
            // wageringAllowed stays false and ShowGamesParts hides both parts.
            wageringAllowed = await ViewModel.HasSideGamesAsync() && await WageringUtil.IsWagerOptionEnable(new CancellationTokenSource());
        }

        protected override void ShowGamesParts(bool games)
        {
            var show = games && wageringAllowed && OutingRound != null;
            Show(Resource.Id.res_sg_results, show);
            Show(Resource.Id.res_sg_payouts, show);
            // The results and payouts screens are added once and share one source; later calls
            // only toggle their visibility.
            if (show && ChildFragmentManager.FindFragmentById(Resource.Id.res_sg_results) == null)
            {
                var source = new PendingResultsScreen.Source(ScoresGamesProvider.GetRoundSideGames(RoundIds[0], RoundIds[1]), OutingRound);
                ChildFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.res_sg_results, MainActivity.Screens[PendingResultsScreen.Name](source))
                    .Replace(Resource.Id.res_sg_payouts, MainActivity.Screens[PayoutsScreen.Name](source))
                    .Commit();
            }
        }

        public void CloseScoresGamesView() => OnUi(() =>
        {
            // The back stack is popped only while the fragment is still attached.
            if (IsAdded)
            {
                ParentFragmentManager.PopBackStack();
            }
        });
    }
}
