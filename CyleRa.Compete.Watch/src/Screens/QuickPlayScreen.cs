/*
 * Watch screen that binds the quick-play layout to a QuickPlayViewModel. OnCreateView inflates the
 * layout, builds the view model from Locator services, wires the two buttons to the primary and
 * secondary actions, and activates it. OnDestroyView deactivates it. The view model calls back
 * through IQuickPlayViewManager: UpdateUi copies its texts onto the views, and the navigation
 * methods pass screen changes to the current WatchActivity.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// Quick play (QuickPlayViewModel): the golfer and, during a round, its course; the primary
    /// button starts a casual round or resumes the active one, the secondary one ends it.
    /// </summary>
    public class QuickPlayScreen : Fragment, IQuickPlayViewManager
    {
        private QuickPlayViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with attachToRoot false because the fragment manager adds the returned view
            // to the container itself.
            view = inflater.Inflate(Resource.Layout.screen_watch_quick_play, container, false);
            viewModel = new QuickPlayViewModel(this, Locator.Get<IWatchAuthService>(), Locator.Get<IWatchRoundService>(), Locator.Get<ICoursePlayDataContainer>());
            view.FindViewById(Resource.Id.watch_quick_primary).Click += (s, e) => viewModel.PerformPrimaryAction();
            view.FindViewById(Resource.Id.watch_quick_secondary).Click += (s, e) => viewModel.PerformSecondaryAction();
            // Activation comes after view is assigned and the handlers are attached, so an
            // UpdateUi callback during activation finds the view ready.
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            base.OnDestroyView();
        }

        public void UpdateUi()
        {
            // Posts the work to the UI thread, so the view model may call from any thread. When
            // the fragment has no Activity, the update is skipped.
            Activity?.RunOnUiThread(() =>
            {
                view.FindViewById<TextView>(Resource.Id.watch_quick_initials).Text = viewModel.UserInitials;
                view.FindViewById<TextView>(Resource.Id.watch_quick_handicap).Text = viewModel.HandicapText;
                var course = view.FindViewById<TextView>(Resource.Id.watch_quick_course);
                course.Text = viewModel.CourseName;
                // Gone rather than Invisible, so the hidden course line takes no space.
                course.Visibility = viewModel.CourseNameHidden ? ViewStates.Gone : ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.watch_quick_primary).Text = viewModel.PrimaryActionText;
                var secondary = view.FindViewById<TextView>(Resource.Id.watch_quick_secondary);
                secondary.Text = viewModel.SecondaryActionText;
                secondary.Visibility = viewModel.SecondaryActionHidden ? ViewStates.Gone : ViewStates.Visible;
            });
        }

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);

        /// <summary>
        /// Reached when there is no round to resume: course selection starts the setup chain of
        /// course, tees and hole.
        /// </summary>
        public void ContinueToSetupRoundView() => WatchActivity.Current?.OpenScreen(this, WatchActivity.SelectCourse);

        public void ContinueToActiveRoundView() => WatchActivity.Current?.OpenScreen(this, WatchActivity.Round);

        public void ShowRoundScorecard() => WatchActivity.Current?.OpenScreen(this, WatchActivity.RoundScorecard);

        /// <summary>
        /// Without a signed-in golfer, navigation goes to Home through OpenFromFirst.
        /// </summary>
        public void OnNotAuthenticated() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.Home, false);
    }
}
