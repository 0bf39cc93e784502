using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// Scores and games of a round: in the round being played (006's ScoresGamesInRoundViewModel,
    /// opened with no argument) or of a round given by its ids (ScoresGamesViewModel). The scorecard
    /// part shows each golfer's hole scores and totals (in the round, the score-input scorecard on
    /// the round's provider, which saves the round); the games part hosts the side-game
    /// leaderboard. A finished round offers its confirmation and, where allowed, posting the score.
    /// </summary>
    public class ScoresGamesScreen : ResultsScreen, IRoundSummarySetupPresenter
    {
        public const string Name = "scores_games";

        public ScoresGamesScreen(int[] ids)
        {
            RoundIds = ids;
        }

        /// <summary>
        /// The outing, outing round and player round; null for the round being played.
        /// </summary>
        protected int[] RoundIds { get; }

        protected BaseScoresGamesViewModel ViewModel { get; private set; }

        /// <summary>
        /// The outing round the screen shows, as its scorecard gave it.
        /// </summary>
        protected GolfOutingRoundDetail OutingRound { get; private set; }

        public IScoresGamesProvider ScoresGamesProvider { get; set; }

        protected override int LayoutId => Resource.Layout.screen_scores_games;

        /// <summary>
        /// The ids a round's scores and games are opened with: its outing, outing round and first player round.
        /// </summary>
        public static int[] Ids(GolfOutingRoundDetail outingRound) =>
            new[] { outingRound?.GolfOutingId ?? 0, outingRound?.GolfOutingRoundId ?? 0, outingRound?.PlayerRounds?.FirstOrDefault()?.PlayerRoundId ?? 0 };

        protected virtual BaseScoresGamesViewModel CreateViewModel() => RoundIds == null
            ? new ScoresGamesInRoundViewModel(this, Locator.Get<IRoundScoringService>(), Locator.Get<IRoundGameManager>())
            : new ScoresGamesViewModel(this, RoundIds[0], RoundIds[1], RoundIds[2]);

        protected override void Bind()
        {
            ViewModel = CreateViewModel();
            Root.FindViewById(Resource.Id.res_sg_tab_scorecard).Click += (s, e) => ViewModel.SetViewModeAsync(ScoresGamesViewMode.Scorecard);
            Root.FindViewById(Resource.Id.res_sg_tab_games).Click += (s, e) => ViewModel.SetViewModeAsync(ScoresGamesViewMode.GamesAndChallenges);
            Root.FindViewById(Resource.Id.res_sg_confirm).Click += (s, e) => MainActivity.Current?.OpenScreen(RoundScorecardConfirmationScreen.Name, (ViewModel as ScoresGamesViewModel)?.OutingRoundDetail);
            Root.FindViewById(Resource.Id.res_sg_post).Click += (s, e) =>
            {
                var round = OutingRound?.PlayerRounds?.FirstOrDefault(r => r.PlayerRoundId == RoundIds?[2]);
                MainActivity.Current?.OpenScreen(LinkHandicapPostScoreScreen.Name, new LinkHandicapPostScoreScreen.Request(round, () => ViewModel.ReloadView()));
            };
            ViewModel.ViewActivated();
        }

        /// <summary>
        /// A view model still loading (back pressed before the screen showed its round) is disposed
        /// once it has loaded: disposed at once, its load failed on its gone view manager and an
        /// error alert came over the screen below, taking the next back.
        /// </summary>
        public override void OnDestroyView()
        {
            Release(ViewModel);
            base.OnDestroyView();
        }

        public virtual async Task UpdateUiAsync()
        {
            var title = await ViewModel.GetTitleTextAsync();
            var toggleHidden = await ViewModel.ViewModeToggleHiddenAsync();
            var scorecard = ScoresGamesProvider == null ? null : await ScoresGamesProvider.GetRoundScorecard();
            OutingRound = scorecard?.OutingRound;
            OnUi(() =>
            {
                SetText(Resource.Id.res_sg_title, title.Trim());
                Show(Resource.Id.res_sg_tab_scorecard, !toggleHidden);
                Show(Resource.Id.res_sg_tab_games, !toggleHidden);
                // In the round, the scorecard part holds the score-input scorecard (OnViewModeChanged).
                if (RoundIds != null)
                {
                    Find<Android.Widget.LinearLayout>(Resource.Id.res_sg_scorecard).RemoveAllViews();
                    foreach (var card in scorecard?.ScorecardsGroups?.SelectMany(g => g.Scorecards ?? Enumerable.Empty<PlayerScorecard>()) ?? Enumerable.Empty<PlayerScorecard>())
                    {
                        var holes = string.Join(" ", (card.Scores ?? Enumerable.Empty<HoleScore>()).Select(h => h.GrossScore > 0 ? h.GrossScore.ToString() : "-"));
                        AddRow(Resource.Id.res_sg_scorecard, Resource.Id.res_sg_player, $"{card.Player.GetName()}  {holes}  {card.GrossScoreOut} {card.GrossScoreIn} {card.GrossScoreTotal} ({card.NetScoreTotal})");
                    }
                }

                Show(Resource.Id.res_sg_confirm, ViewModel.ShowConfirmationBtn);
                Show(Resource.Id.res_sg_post, ViewModel.ShowPostScoreBtn);
            });
        }

        public void OnViewModeChanged() => OnUi(() =>
        {
            var games = ViewModel.ViewMode == ScoresGamesViewMode.GamesAndChallenges;
            Show(Resource.Id.res_sg_scorecard, !games);
            Show(Resource.Id.res_sg_games, games);
            if (RoundIds == null && ChildFragmentManager.FindFragmentById(Resource.Id.res_sg_scorecard) == null && ScoresGamesProvider != null)
            {
                ChildFragmentManager.BeginTransaction().Replace(Resource.Id.res_sg_scorecard, MainActivity.Screens[Round.RoundScorecardScoreInputScreen.QuickName](ScoresGamesProvider)).Commit();
            }

            if (games && ChildFragmentManager.FindFragmentById(Resource.Id.res_sg_games) == null && ScoresGamesProvider != null)
            {
                var source = new GamesLeaderboardScreen.Source(ScoresGamesProvider, RoundIds?[0] ?? OutingRound?.GolfOutingId ?? 0, RoundIds?[1] ?? OutingRound?.GolfOutingRoundId ?? 0, RoundIds == null);
                ChildFragmentManager.BeginTransaction().Replace(Resource.Id.res_sg_games, MainActivity.Screens[GamesLeaderboardScreen.Name](source)).Commit();
            }

            ShowGamesParts(games);
        });

        /// <summary>
        /// Shows or hides what the games part holds besides the leaderboard.
        /// </summary>
        protected virtual void ShowGamesParts(bool games)
        {
        }

        public void ResetNavigationToPlayTab() => OnUi(() => MainActivity.Current?.OnNavigateToHomeRequested(false));

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.res_sg_busy, isBusy);

        /// <summary>
        /// The summary is a sheet over this screen, which stays (its load goes on below it).
        /// </summary>
        public void PresentRoundSummarySheet() => OnUi(() => ((AndroidX.Fragment.App.DialogFragment)MainActivity.Screens[RoundSummarySetupScreen.Name](null)).Show(ChildFragmentManager, RoundSummarySetupScreen.Name));

        /// <summary>
        /// A golfer who joined someone else's round gets the quick-join sheet instead (no area has
        /// its screen yet: the name shows its title).
        /// </summary>
        public void PresentQuickRoundJoinSheet() => OnUi(() => MainActivity.Current?.OpenScreen("quick_round_join", null));
    }
}
