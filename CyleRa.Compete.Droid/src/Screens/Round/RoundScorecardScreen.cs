using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// A round's scorecard (006's RoundScorecardViewModel and its kinds): a row of holes and pars,
    /// then a row per golfer of the group shown, with their score per hole, the out and in
    /// subtotals and the total. Its kinds add score input and a single player's standing.
    /// </summary>
    public abstract class RoundScorecardScreen : RoundScreen, IRoundScorecardViewManager
    {
        protected RoundScorecardViewModel ViewModel { get; private set; }

        protected override int LayoutId => Resource.Layout.screen_round_scorecard;

        public abstract IRoundScorecardProvider ScorecardProvider { get; }

        protected abstract RoundScorecardViewModel CreateViewModel();

        protected override void OnViewMade()
        {
            Tap(Resource.Id.round_card_group, () => ViewModel?.ChangeGroupSelected());
            ViewModel = CreateViewModel();
            ViewModel.Initialize();
        }

        protected override void OnViewGone()
        {
            Release(ViewModel);
            ViewModel = null;
        }

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.round_card_busy, isBusy);

        public virtual void UpdateUi(bool forceUpdate = false) => OnUi(() =>
        {
            SetText(Resource.Id.round_card_title, ViewModel.TitleText);
            SetText(Resource.Id.round_card_subtitle, ViewModel.SubtitleText);
            SetText(Resource.Id.round_card_group, ViewModel.GroupNameText);
            Show(Resource.Id.round_card_group, ViewModel.HasGroups);
        });

        public void OnScorecardUpdated(bool force = false) => OnUi(ShowScores);

        /// <summary>
        /// The grid: every score cell shares one id, row after row (cell k of a row of n columns is
        /// card_score#(row * n + k)); the selected cell is bracketed, the next hole to score marked.
        /// </summary>
        protected void ShowScores()
        {
            var model = ViewModel;
            var holes = List(Resource.Id.round_card_holes);
            var pars = List(Resource.Id.round_card_pars);
            foreach (var hole in model.HolesItems ?? new List<CyleRa.Compete.Base.Models.ViewItem>())
            {
                Row(holes, Resource.Id.round_card_hole, (hole as ScorecardHoleItem)?.HoleNumberText);
                Row(pars, Resource.Id.round_card_par, (hole as ScorecardHoleItem)?.HoleParText);
            }

            var rows = List(Resource.Id.round_card_rows);
            var matrix = model.ScoresMatrix;
            for (var r = 0; r < (model.PlayerItems?.Count ?? 0); r++)
            {
                var line = new LinearLayout(rows.Context) { Orientation = Orientation.Horizontal };
                rows.AddView(line);
                var player = (ScorecardPlayerItem)model.PlayerItems[r];
                Row(line, Resource.Id.round_card_player, player.NameText + " " + player.CourseHandicapText, () => player.Click?.Invoke());
                for (var c = 0; c < model.ScoresColumns && matrix != null; c++)
                {
                    var cell = matrix[r, c] as ScorecardScoreItem;
                    var text = cell?.GrossScoreText ?? "-";
                    if (cell?.IsSelected == true)
                    {
                        text = "[" + text + "]";
                    }
                    else if (cell?.IsNext == true)
                    {
                        text = ">" + text;
                    }

                    Row(line, Resource.Id.round_card_score, text, () => cell?.TriggerOnClick()).Enabled = cell?.Enabled ?? false;
                }

                Row(line, Resource.Id.round_card_total, (model.TotalsItems?[r] as ScorecardScoreItem)?.GrossScoreText ?? "-");
            }
        }

        /// <summary>
        /// Group changes show at once: the grid above is all there is to animate.
        /// </summary>
        public void AnimateScorecardTransition() => OnUi(ShowScores);

        public void ShowEditGolferDetails(bool isGuest, bool editable, PlayerScorecard scorecard, IList<CasualPlaySideGameDetail> sideGames) =>
            Open(EditGolferDetailsScreen.Name, new EditGolferDetailsScreen.Request(isGuest, editable, scorecard, sideGames));

        /// <summary>
        /// The app's notification settings in the phone's settings.
        /// </summary>
        public void ShowNotificationSettings()
        {
            var intent = new Intent().SetAction(Android.Provider.Settings.ActionAppNotificationSettings);
            intent.PutExtra(Android.Provider.Settings.ExtraAppPackage, Context.PackageName);
            StartActivity(intent);
        }

        /// <summary>
        /// Whether the phone lets the app notify (the device stand-in's notification permission).
        /// </summary>
        public async Task<bool> HasNotificationPermissionAsync() =>
            await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.PostNotifications>() == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted;

        public void ShowModifyRound() => Open(ManageRoundGolfersScreen.Name, null);
    }
}
