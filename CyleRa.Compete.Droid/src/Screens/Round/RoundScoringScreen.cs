/*
 * Hosts the hole screen of a started round and connects four view models to it. The golfers', GPS
 * and map view models are made as soon as the view is. The hole's own view model is chosen only
 * after the round game and the round settings have loaded. Each view model calls back through the
 * view-manager methods here, which redraw their part of the layout on the UI thread through OnUi.
 * Taps reach the hole view model through a null check, so they do nothing until it exists. The
 * lifecycle overrides activate, deactivate and dispose the view models together.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.AutoScoring.Agents;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The hole screen of a started round (006's RoundScoringViewModel, or its competition or
    /// automatic-scoring kind as the round and its settings pick) with its parts on the same screen:
    /// the golfers' scores for the hole, the GPS distances with wind and altitude, and the map's
    /// distances from the golfer's position. Opened with the round's starting view.
    /// </summary>
    public class RoundScoringScreen : RoundScreen, ICompetitionRoundScoringViewManager, IRoundScoringGolfersViewManager, IRoundScoringGpsViewManager, IRoundScoringMapViewManager
    {
        public const string Name = "round_scoring";

        private RoundScoringViewModel scoring;
        private RoundScoringGolfersViewModel golfers;
        private RoundScoringGpsViewModel gps;
        private RoundScoringMapViewModel map;

        public RoundScoringScreen(RoundStartingView startingView)
        {
            // A round that starts on the scorecard goes there once the round is loaded.
            RedirectToScorecard = startingView == RoundStartingView.Scorecard;
        }

        protected override int LayoutId => Resource.Layout.screen_round_scoring;

        public bool RedirectToScorecard { get; set; }

        protected override void OnViewMade()
        {
            // The same game manager and settings service instances go to every view model made
            // here and in PickScoringAsync.
            var manager = Locator.Get<IRoundGameManager>();
            var settings = Locator.Get<IRoundSettingsService>();
            golfers = new RoundScoringGolfersViewModel(this, manager, Locator.Get<IBitmapPhotoRepository>());
            gps = new RoundScoringGpsViewModel(this, manager, settings, Locator.Get<IWeatherService>(), Locator.Get<IDeviceAltimeterManager>());
            map = new RoundScoringMapViewModel(this, manager, settings, Locator.Get<IDeviceLocationManager>());

            Tap(Resource.Id.round_prev, () => scoring?.SelectPreviousHole());
            Tap(Resource.Id.round_next, () => scoring?.SelectNextHole());
            Tap(Resource.Id.round_finish, () => scoring?.FinishRound());
            Tap(Resource.Id.round_scorecard, () => scoring?.ViewFullScorecard());
            Tap(Resource.Id.round_options, () => scoring?.ViewRoundOptions());
            // The cast gives null for any view model that is not a
            // CompetitionRoundScoringViewModel, and the tap then does nothing.
            Tap(Resource.Id.round_leaderboard, () => (scoring as CompetitionRoundScoringViewModel)?.ViewLeaderboard());
            Tap(Resource.Id.round_modify, () => scoring?.ViewGolferManagement());

            golfers.Initialize();
            // Neither the refresh nor the pick is awaited, so OnViewMade returns at once and the
            // view is shown before either finishes.
            _ = golfers.RefreshData();
            _ = PickScoringAsync(manager, settings);
        }

        /// <summary>
        /// The hole screen's view model as the round picks it: automatic scoring when the round's
        /// settings turn it on, the competition kind for a competition round, else the plain one.
        /// </summary>
        private async Task PickScoringAsync(IRoundGameManager manager, IRoundSettingsService settings)
        {
            var game = await Locator.Get<IRoundScoringService>().GetRoundGame(false);
            // Settings are loaded only when the service holds none yet. Both the settings and the
            // game must be known before the kind can be chosen.
            if (settings.RoundSettings == null)
            {
                await settings.LoadRoundSettings();
            }

            // The view model is made on the UI thread. If the view is gone by then, OnUi drops the
            // update and no hole view model is made.
            OnUi(() =>
            {
                var service = Locator.Get<ICompeteRoundScoringService>();
                var hardware = Locator.Get<DeviceHardwareCoordinator>();
                // Automatic scoring is tested first, so it wins even for a competition round. Null
                // settings or a null game fall through to the plain kind.
                if (settings.RoundSettings?.AutoScoringEnabled == true)
                {
                    scoring = new AutoScoringRoundScoringViewModel(this, manager, service, settings, hardware, Locator.Get<IDeviceDataService>(), Locator.Get<AutoScoringAgent>());
                }
                else if (game?.IsCompetitionRound == true)
                {
                    scoring = new CompetitionRoundScoringViewModel(this, manager, service, settings, hardware);
                }
                else
                {
                    scoring = new RoundScoringViewModel(this, manager, service, settings, hardware);
                }

                scoring.Initialize();
                // OnResume may already have run while scoring was still null, so its ViewActivated
                // call did nothing. The new view model is therefore activated here instead.
                if (IsResumed)
                {
                    scoring.ViewActivated();
                }
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            scoring?.ViewActivated();
            gps?.ViewActivated();
            map?.ViewActivated();
        }

        public override void OnPause()
        {
            // These are deactivated before base.OnPause, the reverse of OnResume, which activates
            // them after base.OnResume.
            scoring?.ViewDeactivated();
            gps?.ViewDeactivated();
            map?.ViewDeactivated();
            base.OnPause();
        }

        protected override void OnViewGone()
        {
            // Disposing and clearing them stops the null-checked taps and callbacks from reaching
            // them. A PickScoringAsync that ends later has its OnUi update skipped, because Root
            // is gone.
            scoring?.Dispose();
            golfers?.Dispose();
            gps?.Dispose();
            map?.Dispose();
            scoring = null;
            golfers = null;
            gps = null;
            map = null;
        }

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.round_busy, isBusy));

        #region The hole (IRoundScoringViewManager, ICompetitionRoundScoringViewManager)

        public void OnRoundGameLoaded(RoundGame roundGame) => OnUi(() =>
        {
            var holes = List(Resource.Id.round_holes);
            // Rows run from 1 to HoleCount. For example, a count of 18 gives 18 rows, and tapping
            // row 7 calls SelectHole(7). With no hole view model the cleared list stays empty.
            for (var hole = 1; hole <= (scoring?.HoleCount ?? 0); hole++)
            {
                // All passes share the loop variable, so without this copy every tap would see the
                // value it held after the loop ended.
                var number = hole;
                Row(holes, Resource.Id.round_hole, number.ToString(), () => scoring?.SelectHole(number));
            }

            Show(Resource.Id.round_leaderboard, roundGame?.IsCompetitionRound == true);
            ShowHole();
            if (RedirectToScorecard)
            {
                // It is cleared before opening, so a later round-game load stays on the hole
                // screen.
                RedirectToScorecard = false;
                scoring?.ViewFullScorecard();
            }
        });

        public void OnSelectedHoleChanged(int holeNumber) => OnUi(ShowHole);

        private void ShowHole()
        {
            if (scoring == null)
            {
                return;
            }

            SetText(Resource.Id.round_title, scoring.ViewTitle);
            SetText(Resource.Id.round_prev, scoring.PriorHoleText);
            SetText(Resource.Id.round_next, scoring.NextHoleText);
            // A null prior or next text hides that button, so it cannot be tapped.
            Show(Resource.Id.round_prev, scoring.PriorHoleText != null);
            Show(Resource.Id.round_next, scoring.NextHoleText != null);
            Show(Resource.Id.round_finish, !scoring.FinishRoundHidden);
        }

        /// <summary>
        /// The hole's par, stroke index and length (the hole screen's view model) and the distances
        /// to the green (the GPS part's), whichever of them told.
        /// </summary>
        public void OnGpsStatsUpdated() => OnUi(() =>
        {
            // The hole details are drawn only once the hole view model has a par text. The GPS
            // distances below are drawn whenever the GPS view model exists.
            if (scoring?.HoleParText != null)
            {
                SetText(Resource.Id.round_par, scoring.HoleParText);
                SetText(Resource.Id.round_handicap, scoring.HoleHandicapText);
                // Number and unit are joined with a space, so DistanceText 412 and DistanceUnit yd
                // become "412 yd".
                SetText(Resource.Id.round_distance, scoring.DistanceText + " " + scoring.DistanceUnit);
            }

            if (gps == null)
            {
                return;
            }

            SetText(Resource.Id.round_gps_front, gps.DistanceFrontText);
            SetText(Resource.Id.round_gps_back, gps.DistanceBackText);
            // The list is emptied and rebuilt on each update, one text row per distance item. A
            // null list leaves it empty.
            var items = List(Resource.Id.round_gps_items);
            foreach (var item in gps.DistanceItems ?? new System.Collections.Generic.List<CyleRa.Compete.CoursePlay.Models.GpsDistanceItem>())
            {
                Row(items, Resource.Id.round_gps_item, item.NameText + " " + item.DistanceText);
            }
        });

        /// <summary>
        /// The round is over: back to the Play tab.
        /// </summary>
        public void OnRoundGameEnded() => ShowPlay();

        public void ShowRoundSettings() => Open(RoundScoringSettingsScreen.Name, null);

        public void ShowGolferManagement() => Open(ManageRoundGolfersScreen.Name, null);

        /// <summary>
        /// The in-round scores and games, on its scorecard part: the view model never asks
        /// for the games part first (showGames stays false).
        /// </summary>
        public void ShowRoundScorecard(bool showGames = false) => Open(Results.ScoresGamesScreen.Name, null);

        /// <summary>
        /// The leaderboard gets the competition id of the manager's round game. That id is null
        /// when there is no round game or no competition.
        /// </summary>
        public void ShowLeaderboard() => Open("live_leaderboard", Locator.Get<IRoundGameManager>().RoundGame?.Competition?.CompetitionId);

        #endregion

        #region The golfers' scores for the hole (IRoundScoringGolfersViewManager)

        public void OnPlayerScoresUpdated() => OnUi(() =>
        {
            var list = List(Resource.Id.round_golfers);
            // The list is rebuilt on each update. A disabled item still gets a row, but that row
            // takes no taps.
            foreach (var item in golfers?.GolferScoreItems ?? new System.Collections.Generic.List<CyleRa.Compete.CoursePlay.Models.GolferScoreItem>())
            {
                var row = Row(list, Resource.Id.round_golfer, $"{item.NameText}  {item.ScoreText}  {item.ActionText}", () => item.TriggerOnClick());
                row.Enabled = item.Enabled;
            }
        });

        /// <summary>
        /// Opens the score input for the golfer's hole; what it saves goes to the golfers' view
        /// model of this screen as it is then.
        /// </summary>
        public void ShowScoreUpdateView(HoleScoreChange scoreChangeContext) =>
            Open(RoundScoringInputScreen.Name, new RoundScoringInputScreen.Request(scoreChangeContext, request => golfers?.UpdateScore(request)));

        public void ShowModifyRoundBtn(bool shouldShow) => OnUi(() => Show(Resource.Id.round_modify, shouldShow));

        #endregion

        #region Distances, wind and altitude (IRoundScoringGpsViewManager)

        /// <summary>
        /// With no GPS view model the text is just a space, because null strings join as empty.
        /// </summary>
        public void OnAltitudeStatsUpdated() => OnUi(() => SetText(Resource.Id.round_altitude, gps?.AltitudeValueText + " " + gps?.AltitudeUnitsText));

        public void OnScoreStatsUpdated() => OnUi(() =>
        {
            SetText(Resource.Id.round_gross_to_par, gps?.GrossToParText);
            SetText(Resource.Id.round_net_to_par, gps?.NetToParText);
            // The net score to par shows only for handicap scoring. A null GPS view model hides
            // it.
            Show(Resource.Id.round_net_to_par, gps?.IsHandicapScoring == true);
        });

        public void OnGpsWeatherUpdated() => OnUi(() => SetText(Resource.Id.round_wind, gps?.WindSpeedText + " " + gps?.WindDirectionText));

        public void OnGpsWeatherUnvailable() => OnUi(() => SetText(Resource.Id.round_wind, TextResource.ValuePlaceholder));

        #endregion

        #region The hole map (IRoundScoringMapViewManager)

        /// <summary>
        /// The map's camera follows the shot and the green; this screen shows no map picture, only
        /// the distances its labels carry.
        /// </summary>
        public void OnMapViewPortUpdated() => OnMapItemsUpdated();

        public void OnMapItemsUpdated() => OnUi(() =>
        {
            if (map == null)
            {
                return;
            }

            // Each label shows its title and subtitle, or the placeholder when the map marks it
            // hidden. The front label feeds the aim distance and the back label feeds the green
            // distance.
            SetText(Resource.Id.round_map_to_aim, map.CenterFrontLabelItem.Hidden ? TextResource.ValuePlaceholder : map.CenterFrontLabelItem.TitleText + " " + map.CenterFrontLabelItem.SubtitleText);
            SetText(Resource.Id.round_map_to_green, map.CenterBackLabelItem.Hidden ? TextResource.ValuePlaceholder : map.CenterBackLabelItem.TitleText + " " + map.CenterBackLabelItem.SubtitleText);
        });

        /// <summary>
        /// Root is read inside OnUi, which runs the feedback only while the view is shown.
        /// </summary>
        public void EmitHapticFeedback() => OnUi(() => Root.PerformHapticFeedback(Android.Views.FeedbackConstants.VirtualKey));

        #endregion
    }
}
