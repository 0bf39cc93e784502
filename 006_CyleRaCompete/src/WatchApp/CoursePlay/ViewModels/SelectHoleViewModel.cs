/*
 * Lets the user pick hole 1 or hole 10 as the starting hole, then starts a round from the course
 * and tee stored earlier in the shared course-play data container. The start runs in the
 * background and moves on to the active round when it succeeds. While the view is active, a round
 * game update from the round service also moves on, so a round started elsewhere takes the user
 * there too.
 */
using System;
using System.Threading.Tasks;

using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.Core.ViewModels;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class SelectHoleViewModel : BaseWatchViewModel
    {
        #region Properties

        protected ISelectHoleViewManager ViewManager => BaseViewManager as ISelectHoleViewManager;

        protected IWatchRoundService RoundService { get; } 

        protected ICoursePlayDataContainer CoursePlayData { get; }

        /// <summary>
        /// Stays 0 if neither selection method is called, and that value is passed into the round
        /// setup as is.
        /// </summary>
        protected int StartingHole { get; set; }

        /// <summary>
        /// Checks only that both keys exist; the tee key is written by SelectTeesViewModel when a
        /// tee is tapped.
        /// </summary>
        protected bool CanStartRound => 
            CoursePlayData.ContainsKey("GolfCourseKey") && 
            CoursePlayData.ContainsKey("TeeDetailKey");

        /// <summary>
        /// Set before the background task and cleared only at its end, so repeated taps do not
        /// start a second round.
        /// </summary>
        private bool _isStartingRound;

        #endregion

        #region Constructors

        public SelectHoleViewModel(
            ISelectHoleViewManager viewManager,
            IWatchRoundService roundService,
            ICoursePlayDataContainer coursePlayData)
            : base(viewManager)
        {
            RoundService = roundService ?? throw new ArgumentNullException(nameof(roundService));
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));
        }

        #endregion

        #region Lifecycle

        public override void ViewActivated()
        {
            base.ViewActivated();

            // Add subscription to relevant events
            RoundService.RoundGameUpdated += OnRoundGameUpdated;

            // Load necessary data
            ReloadView();
        }

        public override void ViewDeactivated()
        {
            base.ViewDeactivated();

            // Remove subscriptions from relevant events
            RoundService.RoundGameUpdated -= OnRoundGameUpdated;
        }

        public override void HandleError(Exception error)
        {
            if (ErrorUtil.TryHandleError(error))
            {
                return;
            }

            base.HandleError(error);
        }

        #endregion

        #region Behavior

        public void SelectHole1()
        {
            StartingHole = 1;
        }

        public void SelectHole10()
        {
            StartingHole = 10;
        }

        public void StartRound()
        {
            if (!CanStartRound)
            {
                // A missing course or tee is reported through the normal error path instead of
                // attempting the start.
                var canStartException = new RoundScoringException(RoundScoringError.StartPlayerRound);
                HandleError(canStartException);
                return;
            }

            if (_isStartingRound)
            {
                return;
            }

            _isStartingRound = true;

            Task.Run(async () =>
            {
                IsBusy(true);

                try
                {
                    // An entry of another type leaves the variable null, and that null goes into
                    // the setup.
                    CoursePlayData.TryGet<GolfCourse>("GolfCourseKey", out var golfCourse);
                    CoursePlayData.TryGet<TeeMarker>("TeeDetailKey", out var teeMarker);

                    // Create WatchRoundSetup instance
                    var watchRoundSetup = new WatchRoundSetup
                    {
                        GolfCourse = golfCourse,
                        Marker = teeMarker,
                        StartingHole = StartingHole
                    };

                    await RoundService.StartRoundGame(watchRoundSetup);

                    // Runs only if StartRoundGame did not throw.
                    RunOnUiThread(ViewManager.OnContinueToActiveRound);
                }
                catch (Exception error)
                {
                    HandleError(error);
                }

                // Both resets run after success or a handled error, since the catch swallows the
                // exception.
                IsBusy(false);
                _isStartingRound = false;
            });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Kept so activation mirrors the other watch views; this screen has nothing to load.
        /// </summary>
        protected void ReloadView()
        {
            // no actions needed
        }

        protected void OnRoundGameUpdated(object sender, WatchRoundGame roundGame)
        {
            // A null game is ignored, so only an actual round moves the user to the active round.
            if (roundGame != null)
            {
                RunOnUiThread(ViewManager.OnContinueToActiveRound);
            }
        }

        #endregion
    }
}
