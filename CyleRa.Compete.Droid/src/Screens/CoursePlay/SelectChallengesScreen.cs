/*
 * Lists the round's side games by challenge group, shows the challenges already made, and starts
 * the round through the view model. The view model is kept when the view is created again. Opening
 * a new challenge's sheet sets detailOpen, which stops OnDestroyView from deactivating the view
 * model and OnCreateView from reloading it. That way the challenge saved from the sheet is not
 * lost to a reload. Every update from the view model redraws the whole list.
 */
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Social.Media;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// Challenges (006's SelectChallengesViewModel), the last setup step: the round's games, a tap on
    /// one opens the new challenge's sheet (or asks to remove its challenge), the challenges made, and
    /// start, which starts the round and lands on its hole screen.
    /// </summary>
    public class SelectChallengesScreen : Fragment, ISelectChallengesViewManager
    {
        private SelectChallengesViewModel viewModel;
        /// <summary>
        /// True from opening the challenge sheet until the next OnCreateView.
        /// </summary>
        private bool detailOpen;
        /// <summary>
        /// The last busy state, so a view created again shows it too.
        /// </summary>
        private bool busy;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_select_challenges, container, false);
            var start = view.FindViewById<Button>(Resource.Id.play_challenges_start);
            start.Click += (s, e) => viewModel.PerformPrimaryAction();
            // The new challenge's sheet saved into the view model: nothing to load again.
            var reload = viewModel == null || !detailOpen;
            // Kept if it already exists, so the choices and the sheet's challenge survive.
            viewModel ??= new SelectChallengesViewModel(this, Locator.Get<IRoundSetupService>(), Locator.Get<IRoundScoringService>(), Locator.Get<ISideGameChallengesService>(),
                Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IDataContainer>());
            // Reset once read, so the next destroy deactivates the view model again.
            detailOpen = false;
            // Drawn before the view model reloads: its reload changes its lists in the background.
            RefreshChallengeGroups();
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
                viewModel.ViewDeactivated();
            }

            base.OnDestroyView();
        }

        public void IsBusy(bool isBusy)
        {
            busy = isBusy;
            view.FindViewById(Resource.Id.play_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The games by challenge type (a picked one marked), the challenges made and start.
        /// </summary>
        public void RefreshChallengeGroups()
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.play_challenges_list);
            list.RemoveAllViews();
            // Null groups or items draw nothing, so a view model without its lists yet shows an
            // empty list.
            foreach (var group in viewModel.ChallengeGroups ?? Enumerable.Empty<SideGameChallengeGroup>())
            {
                list.AddView(new TextView(view.Context) { Id = Resource.Id.play_list_header, Text = $"{group.Title}: {group.Description}" });
                foreach (var item in group.Items ?? Enumerable.Empty<SideGameTemplateVariantItem>())
                {
                    // A picked game has a check mark after its name.
                    var row = new TextView(view.Context) { Id = Resource.Id.play_challenge_row, Text = item.Selected ? item.DisplayName + " \u2713" : item.DisplayName };
                    row.Click += (s, e) => item.TriggerOnClick();
                    list.AddView(row);
                }
            }

            // One line per challenge made, showing its title and, for a
            // RoundChallengeConfiguration, its amount. Other types show nothing after the colon.
            view.FindViewById<TextView>(Resource.Id.play_challenges_selected).Text = string.Join("\n", viewModel.SelectedChallengeItems.Select(c => $"{c.Data.ChallengeTitle}: {(c.Data as RoundChallengeConfiguration)?.ChallengeAmount}"));
            var start = view.FindViewById<Button>(Resource.Id.play_challenges_start);
            start.Text = viewModel.PrimaryActionText;
            start.Enabled = viewModel.PrimaryActionEnabled;
        }

        /// <summary>
        /// Any single item's change redraws everything; the index path is not used.
        /// </summary>
        public void RefreshSideGameItem(SideGameTemplateVariantItem sideGameItem, IndexPath indexPath) => RefreshChallengeGroups();

        public void RefreshSelectedChallengeItems() => RefreshChallengeGroups();

        public void ShowCreateChallengeDetail()
        {
            // Set before the sheet opens, so if the view is destroyed while the sheet is open, the
            // view model stays active.
            detailOpen = true;
            MainActivity.Current?.OpenScreen(CoursePlayLandingScreen.CreateSideGameChallengeScreen, null);
        }

        public void ContinueToNextSetupView()
        {
        }

        public void ContinueToActiveRoundView(RoundStartingView startingView) => CoursePlayLandingScreen.ShowRound(startingView);
    }
}
