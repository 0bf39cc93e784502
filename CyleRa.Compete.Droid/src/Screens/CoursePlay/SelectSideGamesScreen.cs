using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// Side games (006's SelectSideGamesViewModel): the course's games by category, one per category;
    /// a tapped game opens its detail sheet (with a stake where the wagering regions allow money games),
    /// a picked one offers edit or remove. Before the round the primary action starts it and "Add
    /// Challenges" (money games only) goes on to the challenges; in a round it saves the games and
    /// returns. Opened with false from round setup; otherwise (or with true) it edits the round the
    /// phone holds, when there is one.
    /// </summary>
    public class SelectSideGamesScreen : Fragment, ISelectSideGamesViewManager
    {
        private readonly object argument;
        private SelectSideGamesViewModel viewModel;
        private bool wagering;
        private bool detailOpen;
        private bool busy;
        private View view;

        public SelectSideGamesScreen(object argument)
        {
            this.argument = argument;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_select_side_games, container, false);
            view.FindViewById(Resource.Id.play_games_primary).Click += (s, e) => viewModel?.PerformPrimaryAction();
            view.FindViewById(Resource.Id.play_games_secondary).Click += (s, e) => viewModel?.PerformSecondaryAction();
            // The detail is a sheet over the games: its choice is already in the view model.
            var reload = viewModel != null && !detailOpen;
            if (viewModel == null)
            {
                _ = CreateViewModelAsync();
            }

            detailOpen = false;
            // Drawn before the view model reloads: its reload changes its lists in the background.
            RefreshSideGameItems();
            IsBusy(busy);
            if (reload)
            {
                viewModel.ViewActivated();
            }

            return view;
        }

        public override void OnDestroyView()
        {
            if (!detailOpen)
            {
                viewModel?.ViewDeactivated();
            }

            base.OnDestroyView();
        }

        public void IsBusy(bool isBusy)
        {
            busy = isBusy;
            view.FindViewById(Resource.Id.play_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The games by category (a game that can't be added disabled, a picked one selected), the games picked and the actions.
        /// </summary>
        public void RefreshSideGameItems()
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.play_games_list);
            list.RemoveAllViews();
            if (viewModel == null)
            {
                return;
            }

            foreach (var group in viewModel.SideGameGroups ?? Enumerable.Empty<SideGameTemplateGroup>())
            {
                list.AddView(new TextView(view.Context) { Id = Resource.Id.play_list_header, Text = group.Title });
                foreach (var item in group.Items)
                {
                    var row = new TextView(view.Context) { Id = Resource.Id.play_game_row, Text = item.Name, Enabled = item.Status != SideGameItemStatus.Disable, Selected = item.Status == SideGameItemStatus.Selected };
                    row.Click += (s, e) => item.TriggerOnClick();
                    list.AddView(row);
                }
            }

            view.FindViewById<TextView>(Resource.Id.play_games_selected).Text = string.Join("\n", viewModel.SelectedSideGameItems.Select(v => v.TotalChallengeAmount > 0 ? $"{v.Name}: {v.TotalChallengeAmount}" : v.Name));
            var primary = view.FindViewById<Button>(Resource.Id.play_games_primary);
            primary.Text = viewModel.PrimaryActionText;
            primary.Enabled = viewModel.PrimaryActionEnabled;
            var secondary = view.FindViewById<Button>(Resource.Id.play_games_secondary);
            secondary.Text = viewModel.SecondaryActionText;
            secondary.Visibility = wagering && !viewModel.SecondaryActionHidden ? ViewStates.Visible : ViewStates.Gone;
        }

        public void RefreshSideGameItem(SideGameTemplateItem sideGameItem, IndexPath indexPath) => RefreshSideGameItems();

        public void RefreshSelectedSideGameItems() => RefreshSideGameItems();

        public void ShowSideGameDetail() => OpenDetail(false);

        public void ShowUpdateSideGameDetail() => OpenDetail(true);

        public void ReturnToRound() => CoursePlayLandingScreen.Close();

        public void ContinueToNextSetupView() => MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.SelectChallengesScreen, null);

        public void ContinueToActiveRoundView(RoundStartingView startingView) => CoursePlayLandingScreen.ShowRound(startingView);

        /// <summary>
        /// The game's sheet: with a stake where money games are allowed, else the plain one.
        /// </summary>
        private void OpenDetail(bool editing)
        {
            detailOpen = true;
            if (wagering)
            {
                MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.SideGameDetailChallengeScreen, editing);
            }
            else
            {
                MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.SelectSideGameDetailScreen, null);
            }
        }

        /// <summary>
        /// Before the round: the setup's course; in the round: the round's course and games.
        /// </summary>
        private async Task CreateViewModelAsync()
        {
            var scoring = Locator.Get<IRoundScoringService>();
            var setup = Locator.Get<IRoundSetupService>();
            var round = argument is false ? null : await scoring.GetRoundGame();
            wagering = await CoursePlayLandingScreen.IsWageringAllowedAsync();
            ThreadingUtil.RunOnUiThread(() =>
            {
                viewModel = new SelectSideGamesViewModel(this, setup, scoring, Locator.Get<ISideGamesService>(), Locator.Get<IDataContainer>(),
                    round?.GolfCourse?.CourseId ?? setup.SelectedGolfCourse?.CourseId ?? 0, round != null,
                    round == null ? null : (IGamesChallengesProvider)ScoresGamesProviderFactory.Create(scoring), Locator.Get<ISideGameChallengesService>());
                RefreshSideGameItems();
                viewModel.ViewActivated();
            });
        }
    }
}
