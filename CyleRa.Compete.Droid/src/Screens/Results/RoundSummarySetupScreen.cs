using System.Collections.Generic;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The round's summary (006's RoundSummarySetupViewModel), which the scores and games screen
    /// presents once, when its creator first opens it in a round: how many golfers play and the
    /// side games chosen.
    /// </summary>
    public class RoundSummarySetupScreen : ResultsScreen, IRoundSummarySetupViewManager
    {
        public const string Name = "round_summary_setup";
        private int playerCount;

        protected override int LayoutId => Resource.Layout.screen_round_summary_setup;

        public int PlayerCount
        {
            get => playerCount;
            set
            {
                playerCount = value;
                OnUi(() => SetText(Resource.Id.res_summary_players, string.Format(GetString(Resource.String.res_summary_players), value)));
            }
        }

        protected override void Bind()
        {
            var viewModel = new RoundSummarySetupViewModel(this);
            viewModel.Initialize();
            _ = viewModel.ReloadAsync();
        }

        public void UpdateUi(IList<CasualPlaySideGameDetail> sideGames) => OnUi(() =>
        {
            Show(Resource.Id.res_summary_no_games, sideGames == null);
            Find<Android.Widget.LinearLayout>(Resource.Id.res_summary_games).RemoveAllViews();
            foreach (var game in sideGames ?? new List<CasualPlaySideGameDetail>())
            {
                AddRow(Resource.Id.res_summary_games, Resource.Id.res_summary_game, game.SideGameTemplateName);
            }
        });
    }
}
