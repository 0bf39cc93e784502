using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Google.Android.Material.BottomSheet;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The round's summary (006's RoundSummarySetupViewModel), a sheet the scores and games screen
    /// presents over itself once, when the round's creator first opens it in the round: how many
    /// golfers play and the side games chosen. Back closes it.
    /// </summary>
    public class RoundSummarySetupScreen : BottomSheetDialogFragment, IRoundSummarySetupViewManager
    {
        public const string Name = "round_summary_setup";
        private int playerCount;
        private View view;

        public int PlayerCount
        {
            get => playerCount;
            set
            {
                playerCount = value;
                OnUi(() => view.FindViewById<TextView>(Resource.Id.res_summary_players).Text = string.Format(view.Resources.GetString(value == 1 ? Resource.String.res_summary_player : Resource.String.res_summary_players), value));
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_round_summary_setup, container, false);
            var viewModel = new RoundSummarySetupViewModel(this);
            viewModel.Initialize();
            _ = viewModel.ReloadAsync();
            return view;
        }

        public void UpdateUi(IList<CasualPlaySideGameDetail> sideGames) => OnUi(() =>
        {
            view.FindViewById(Resource.Id.res_summary_no_games).Visibility = sideGames == null ? ViewStates.Visible : ViewStates.Gone;
            var list = view.FindViewById<LinearLayout>(Resource.Id.res_summary_games);
            list.RemoveAllViews();
            foreach (var game in sideGames ?? new List<CasualPlaySideGameDetail>())
            {
                list.AddView(new TextView(view.Context) { Id = Resource.Id.res_summary_game, Text = game.SideGameTemplateName });
            }
        });

        /// <summary>
        /// Changes what the sheet shows on the UI thread (the view model loads in the background).
        /// </summary>
        private void OnUi(System.Action show) => Activity?.RunOnUiThread(show);
    }
}
