/*
 * Drives round setup through a view model that holds the choices. The constructor works out from
 * its argument whether the round belongs to a competition. OnCreateView makes the view model once,
 * wires the fixed rows to their items' clicks and draws them. UpdateUi redraws each row from its
 * item and shows only rows whose item is in the view model's current list. The pickers for holes,
 * starting hole, tees and scoring are option rows in one panel, each calling a setter. Games and
 * start first mark a missing course or tees, then hand on to the view model.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Social.Media;
using Fragment = AndroidX.Fragment.App.Fragment;
using ViewGroup = Android.Views.ViewGroup;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// Round setup (006's RoundSetupViewModel, or CompetitionRoundSetupViewModel for a competition's
    /// round): the course, holes, starting hole, tees and handicap scoring the configuration shows; a
    /// row's tap opens its picker (the course its search screen); games go on to the side games, start
    /// starts the round and lands on its hole screen. Opened with the round configuration, or with the
    /// competition and its configuration.
    /// </summary>
    public class RoundSetupScreen : Fragment, IRoundSetupViewManager
    {
        /// <summary>
        /// Null unless the screen was opened for a competition. NewViewModel picks the view model
        /// type by it.
        /// </summary>
        private readonly CompetitionDetail competition;
        private readonly IRoundConfiguration configuration;
        private RoundSetupViewModel viewModel;
        private View view;

        public RoundSetupScreen(object argument)
        {
            // A (CompetitionDetail, IRoundConfiguration) tuple means a competition's round. Any
            // other argument is taken as a configuration, and null or another type gets a new one
            // from RoundConfigFactory.
            if (argument is ValueTuple<CompetitionDetail, IRoundConfiguration> competitionRound)
            {
                (competition, configuration) = competitionRound;
            }
            else
            {
                configuration = argument as IRoundConfiguration ?? RoundConfigFactory.Create();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_round_setup, container, false);
            // One view model for the screen's life: the choices stay while the course search is open.
            viewModel ??= NewViewModel();
            // The handlers are attached to rows of the newly inflated layout, so they do not pile
            // up when the view is created again.
            Tap(Resource.Id.play_setup_course, () => viewModel.CourseItem.TriggerOnClick());
            Tap(Resource.Id.play_setup_holes, () => viewModel.RoundTypeItem.TriggerOnClick());
            Tap(Resource.Id.play_setup_starting_hole, () => viewModel.StartingHoleItem.TriggerOnClick());
            Tap(Resource.Id.play_setup_tees, () => viewModel.TeeMarkerItem.TriggerOnClick());
            Tap(Resource.Id.play_setup_handicap, () => viewModel.HandicapItem.TriggerOnClick());
            // The games and start buttons get their text from TextResource. The other rows keep
            // their layout text until UpdateUi sets it.
            Tap(Resource.Id.play_setup_games, () => Continue(viewModel.ContinueSetup), TextResource.AddGames);
            Tap(Resource.Id.play_setup_start, () => Continue(viewModel.StartRound), TextResource.StartRound);
            // UpdateUi runs before ViewActivated, so the rows show what the view model already
            // holds.
            UpdateUi();
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            // Pairs with the ViewActivated in OnCreateView, so each view activates and deactivates
            // the view model once.
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void IsBusy(bool isBusy) => view.FindViewById(Resource.Id.play_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;

        public void UpdateUi()
        {
            var items = viewModel.RoundSetupItems;
            Row(Resource.Id.play_setup_course, viewModel.CourseItem, items, viewModel.CourseItem.NameText);
            Row(Resource.Id.play_setup_holes, viewModel.RoundTypeItem, items, $"{viewModel.RoundTypeItem.TitleText}: {viewModel.RoundTypeItem.GetRoundTypeTitle(viewModel.RoundTypeItem.Data)}");
            Row(Resource.Id.play_setup_starting_hole, viewModel.StartingHoleItem, items, $"{viewModel.StartingHoleItem.NameText}: {viewModel.StartingHoleItem.ValueText}");
            Row(Resource.Id.play_setup_tees, viewModel.TeeMarkerItem, items, $"{viewModel.TeeMarkerItem.NameText}: {viewModel.TeeMarkerItem.ValueText}");
            Row(Resource.Id.play_setup_handicap, viewModel.HandicapItem, items, $"{viewModel.HandicapItem.TitleText}: {viewModel.HandicapItem.ValueText}");
            // The header and body are joined with a space; Trim drops the stray space when either
            // one is empty.
            Row(Resource.Id.play_setup_looking_for, viewModel.LookingForItem, items, $"{viewModel.LookingForItem.Header} {viewModel.LookingForItem.Body}".Trim());
            // Errors set by Continue are cleared on every redraw, so picking a course or tees
            // removes its mark.
            view.FindViewById<TextView>(Resource.Id.play_setup_course).Error = null;
            view.FindViewById<TextView>(Resource.Id.play_setup_tees).Error = null;
        }

        public void ShowCourseSelectView() => MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.CourseSearchScreen, null);

        public void ShowRoundTypeSelectView()
        {
            var options = new List<(string, Action)>();
            foreach (var roundType in viewModel.RoundTypeItem.RoundTypesList)
            {
                // foreach gives each pass its own roundType, so each option sets the round type it
                // shows.
                options.Add((viewModel.RoundTypeItem.GetRoundTypeTitle(roundType), () => viewModel.SetRoundType(roundType)));
            }

            ShowPicker(options);
        }

        public void ShowStartingHoleSelectView()
        {
            var options = new List<(string, Action)>();
            foreach (var hole in viewModel.StartingHoles)
            {
                // The option title is the hole number formatted with TextResource.HoleTextFormat.
                options.Add((string.Format(TextResource.HoleTextFormat, hole), () => viewModel.SetStartingHole(hole)));
            }

            ShowPicker(options);
        }

        public void ShowTeesSelectView()
        {
            var options = new List<(string, Action)>();
            foreach (var tee in viewModel.TeeMarkers)
            {
                options.Add((tee.Name, () => viewModel.SetTeeMarker(tee)));
            }

            ShowPicker(options);
        }

        public void ShowScoringSelectView()
        {
            // Scoring is a fixed choice of on or off.
            ShowPicker(new List<(string, Action)>
            {
                (TextResource.On, () => viewModel.SetHandicapEnabled(true)),
                (TextResource.Off, () => viewModel.SetHandicapEnabled(false)),
            });
        }

        public void ShowAddGolfPlayerView(IList<RecentSocialInteractionProfileEntryBase> preselectedPlayers, IList<RecentSocialInteractionProfileEntryBase> blockedPlayers, long groupId, string title, int selectionLimit, string disclaimerText = null)
        {
        }

        public void ShowGolfPlayerProfile(RecentSocialInteractionProfileEntryBase golferProfile)
        {
        }

        public void ShowHandicapEditView()
        {
        }

        public void OnNotAuthenticated() => MainActivity.Current?.ShowLoginView();

        public void ShowLinkedHandicapInfoSheet()
        {
        }

        public void ContinueToNextSetupView() => MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.SelectSideGamesScreen, false);

        public void ContinueToActiveRoundView(RoundStartingView startingView) => CoursePlayLandingScreen.ShowRound(startingView);

        private RoundSetupViewModel NewViewModel()
        {
            if (competition == null)
            {
                // Both view model types get the same services and configuration. Only the
                // competition type also gets the competition.
                return new RoundSetupViewModel(this, Locator.Get<ICompeteRoundSetupService>(), Locator.Get<IRoundScoringService>(), configuration, Locator.Get<IAuthenticationService>(),
                    Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IRoundSettingsService>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IDeviceLocationManager>());
            }

            return new CompetitionRoundSetupViewModel(this, Locator.Get<ICompeteRoundSetupService>(), Locator.Get<IRoundScoringService>(), configuration, Locator.Get<IAuthenticationService>(),
                Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IRoundSettingsService>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IDeviceLocationManager>())
            {
                Competition = competition,
            };
        }

        /// <summary>
        /// Reports what the setup lacks (no course, no tees) on its row, then asks the view model,
        /// which goes on only with both.
        /// </summary>
        private void Continue(Action next)
        {
            // Each error text is the row's own label. For example, with no course set, the course
            // row shows its NameText as the error. The errors are set before next runs, so they
            // stay if the view model does not go on.
            view.FindViewById<TextView>(Resource.Id.play_setup_course).Error = viewModel.CourseItem.Data == null ? viewModel.CourseItem.NameText : null;
            view.FindViewById<TextView>(Resource.Id.play_setup_tees).Error = viewModel.TeeMarkerItem.Data == null ? viewModel.TeeMarkerItem.ValueText : null;
            next();
        }

        /// <summary>
        /// The options of a setting under the rows; a tapped option sets it and the options go.
        /// </summary>
        private void ShowPicker(IList<(string Title, Action Pick)> options)
        {
            var picker = view.FindViewById<LinearLayout>(Resource.Id.play_setup_picker);
            // Old options are removed, so only the latest picker's options show.
            picker.RemoveAllViews();
            foreach (var option in options)
            {
                // Every option row shares the same id.
                var row = new TextView(view.Context) { Id = Resource.Id.play_setup_pick, Text = option.Title };
                row.Click += (s, e) =>
                {
                    // The panel is hidden before the pick runs, so a pick that opens another
                    // picker is not hidden again straight after.
                    picker.Visibility = ViewStates.Gone;
                    option.Pick();
                };
                picker.AddView(row);
            }

            picker.Visibility = ViewStates.Visible;
        }

        private void Row(int id, ViewItem item, IList<ViewItem> shown, string text)
        {
            var row = view.FindViewById<TextView>(id);
            row.Text = text;
            // A disabled row takes no taps, so an item that is not clickable cannot open its
            // picker.
            row.Enabled = item.Clickable;
            // Rows whose item is not in the view model's current list are hidden.
            row.Visibility = shown.Contains(item) ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Tap(int id, Action tap, string text = null)
        {
            var button = view.FindViewById<TextView>(id);
            // A null text keeps the text from the layout.
            button.Text = text ?? button.Text;
            button.Click += (s, e) => tap();
        }
    }
}
