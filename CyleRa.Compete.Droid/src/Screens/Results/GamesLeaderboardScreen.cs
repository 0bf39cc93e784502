/*
 * Shows a round's side-game leaderboards as rows in one list. The view model behind them is chosen
 * by the hosting screen's Source. Bind copies the outing ids out of the Source, then creates and
 * initializes the view model with this screen as its view manager. From then on the view model
 * drives the screen through UpdateUi, IsBusy and ShowPlayerScorecard. UpdateUi always rebuilds the
 * whole list on the UI thread from the view model's current items, and OnDestroyView disposes the
 * view model.
 */
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The side-game leaderboards of a round (006's GamesLeaderboardViewModel, or
    /// GamesLeaderboardInRoundViewModel for the round being played, which follows its scores): the
    /// games part of the scores and games screens. Each stage lists its golfers by position; a
    /// golfer's row opens their scorecard.
    /// </summary>
    public class GamesLeaderboardScreen : ResultsScreen, IGamesLeaderboardViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "games_leaderboard";
        private readonly Source source;
        private GamesLeaderboardViewModel viewModel;

        /// <summary>
        /// What the hosting screen gives its games part: the round's games and which round it is.
        /// </summary>
        public class Source
        {
            public Source(IGamesChallengesProvider provider, int outingId, int outingRoundId, bool inRound)
            {
                Provider = provider;
                OutingId = outingId;
                OutingRoundId = outingRoundId;
                InRound = inRound;
            }

            public IGamesChallengesProvider Provider { get; }

            public int OutingId { get; }

            public int OutingRoundId { get; }

            public bool InRound { get; }
        }

        public GamesLeaderboardScreen(Source source)
        {
            this.source = source;
        }

        /// <summary>
        /// Filled from the Source in Bind before the view model is created, so the view model,
        /// which is handed this screen, finds the round's ids already set.
        /// </summary>
        public int OutingID { get; set; }

        public int OutingRoundID { get; set; }

        public Task<GamesChallenges> SideGamesTask { get; set; }

        /// <summary>
        /// Read through the Source at each access, so it is available even before Bind runs.
        /// </summary>
        public IGamesChallengesProvider GamesChallengesProvider => source.Provider;

        protected override int LayoutId => Resource.Layout.screen_games_leaderboard;

        protected override void Bind()
        {
            OutingID = source.OutingId;
            OutingRoundID = source.OutingRoundId;
            // The in-round view model also takes the round scoring service; the other one is built
            // without it.
            viewModel = source.InRound
                ? new GamesLeaderboardInRoundViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IRoundScoringService>())
                : new GamesLeaderboardViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<IBitmapPhotoRepository>());
            // Initialize runs only after the view model exists and the ids above are set.
            viewModel.Initialize();
        }

        public override void OnDestroyView()
        {
            // Null-conditional because the view model only exists once Bind has run.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void UpdateUi() => OnUi(() =>
        {
            // Every call starts from an empty list, so repeated updates never duplicate rows.
            Find<Android.Widget.LinearLayout>(Resource.Id.res_gl_list).RemoveAllViews();
            // Flattens every group's stages into one sequence; a null SideGameItems gives no rows,
            // and groups whose Items are null are skipped.
            foreach (var stage in viewModel.SideGameItems?.Where(g => g.Items != null).SelectMany(g => g.Items) ?? Enumerable.Empty<GameLeaderBoardItem>())
            {
                // The challenge status and amount are appended only for stages with a challenge;
                // otherwise the row is just the name and description.
                AddRow(Resource.Id.res_gl_list, Resource.Id.res_gl_stage, $"{stage.NameText}  {stage.DescriptionText}" + (stage.HasChallenge ? $"  {stage.ChallengeStatusText} {stage.ChallengeAmountText}" : string.Empty));
                foreach (var entry in stage.LeaderBoardItems ?? Enumerable.Empty<Compete.Base.Models.ViewItem>())
                {
                    if (entry is GameLeaderBoardEntryHeaderItem header)
                    {
                        AddRow(Resource.Id.res_gl_list, Resource.Id.res_gl_header, $"{header.PositionLabelText}  {header.PlayersLabelText}  {header.ThruLabelText}  {header.ScoreLabelText}");
                    }
                    else if (entry is GameLeaderBoardEntryGolferItem golfer)
                    {
                        // Golfer rows run the item's own click handler, and the signed-in golfer's
                        // row is marked Selected. Entries that are neither header nor golfer add
                        // no row.
                        AddRow(Resource.Id.res_gl_list, Resource.Id.res_gl_golfer, $"{golfer.PositionText}  {golfer.ShortNameText}  {golfer.ThruText}  {golfer.ScoreText}", () => golfer.TriggerOnClick()).Selected = golfer.IsAuthenticatedUser;
                    }
                }
            }
        });

        /// <summary>
        /// The scorecard screen receives all four values packed into one tuple.
        /// </summary>
        public void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo, string title, string subtitle) =>
            MainActivity.Current?.OpenScreen(Round.RoundScorecardPlayerScreen.Name, (scorecardProvider, playerInfo, title, subtitle));

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.res_gl_busy, isBusy));
    }
}
