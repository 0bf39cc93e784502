/*
 * Loads tee markers for the course stored in the shared course-play data container and shows them
 * as tap-to-select items. Loading checks authentication, reads the user profile, fetches course
 * details and narrows the markers by the user's gender, then tells the view manager the outcome.
 * Picking a tee stores it under the key the hole-selection step checks. While the view is active,
 * a round game update from the round service moves straight to the active round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.Core.ViewModels;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Compete.WatchApp.CoursePlay.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class SelectTeesViewModel : BaseWatchViewModel
    {
        #region Properties

        protected ISelectTeesViewManager ViewManager => BaseViewManager as ISelectTeesViewManager;

        protected IWatchAuthService AuthService { get; } 

        protected IWatchRoundService RoundService { get; } 

        protected ICoursePlayDataContainer CoursePlayData { get; }

        protected IGolfCoursesService CoursesService { get; }

        public IList<WatchTeeMarkerItem> TeeItems { get; protected set; }

        /// <summary>
        /// A null list counts as zero, so HasTeeItems is false when loading produced nothing.
        /// </summary>
        public int TeeItemsCount => TeeItems?.Count ?? 0;

        public bool HasTeeItems => TeeItemsCount > 0;

        protected WatchUserProfile UserProfile { get; set; }

        /// <summary>
        /// Without a profile the enum's default value is used for both filtering and the items.
        /// </summary>
        protected Gender UserGender => UserProfile?.Gender ?? default;

        /// <summary>
        /// Guards ReloadView against overlapping loads; it is cleared only when the background task
        /// finishes.
        /// </summary>
        private bool isLoading; 

        #endregion

        #region Constructors

        public SelectTeesViewModel(
            ISelectTeesViewManager baseViewManager,
            IWatchAuthService authService,
            IWatchRoundService roundService,
            ICoursePlayDataContainer coursePlayData,
            IGolfCoursesService coursesService)
            : base(baseViewManager)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            RoundService = roundService ?? throw new ArgumentNullException(nameof(roundService));
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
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

        #endregion

        #region Behavior

        protected void ReloadView()
        {
            // Don't reload if we're already loading
            if (isLoading)
            {
                return;
            }

            // Set reloading flag until done
            isLoading = true;

            // Load necessary data
            Task.Run(async () =>
            {
                IsBusy(true);

                try
                {
                    // Check if user is authenticated
                    if (await AuthService.IsAuthenticated())
                    {
                        // Get user profile
                        UserProfile = await AuthService.GetUserProfile();

                        // Get tee markers
                        await GetTeeDetails();

                        // Notify changes once done
                        NotifyResultsChanged();
                    }
                    else
                    {
                        // Notify user not authenticated once done
                        RunOnUiThread(ViewManager.OnNotAuthenticated);
                    }
                }
                catch (Exception error)
                {
                    // After an error, TeeItems keeps its previous value and no result notification
                    // is sent.
                    HandleError(error);
                }

                // Indicate loading is done
                IsBusy(false);
                // Cleared even after an error, so a later activation can load again.
                isLoading = false;
            });
        }

        protected async Task GetTeeDetails()
        {
            IList<TeeMarker> teeMarkers = null;

            // With no stored course, the markers stay null and TeeItems ends up null.
            CoursePlayData.TryGet<GolfCourse>("GolfCourseKey", out var golfCourse);

            if (golfCourse != null)
            {
                // Get tee markers for selected course
                var courseDetails = await CoursesService.GetGolfCourseDetailAsync(golfCourse.CourseId);
                // A null course detail or marker list also leaves TeeItems null rather than an
                // empty list.
                teeMarkers = courseDetails
                    ?.TeeMarkers
                    ?.GetMarkersByGender(UserGender);
            }

            // Save tee markers in view items
            TeeItems = teeMarkers?.Select(ToTeeMarkerItem)?.ToList();
        }

        protected WatchTeeMarkerItem ToTeeMarkerItem(TeeMarker teeMarker)
        {
            // Each marker becomes a list item that carries the marker, the user's gender and a
            // click that selects that marker.
            var teeMarkerItem = ViewItemFactory.CreateForList<WatchTeeMarkerItem>();
            teeMarkerItem.Data = teeMarker;
            teeMarkerItem.Gender = UserGender;
            teeMarkerItem.Click = () =>
            {
                SelectTeeDetail(teeMarker);
            };

            return teeMarkerItem;
        }

        protected void SelectTeeDetail(TeeMarker teeDetail)
        {
            // Save round data to continue
            CoursePlayData.Put(teeDetail, "TeeDetailKey");

            // Proceed to next from selection
            RunOnUiThread(ViewManager.OnTeeItemSelected);
        }

        protected void NotifyResultsChanged()
        {
            // Two outcomes: with items the list is refreshed, and with none the view advances
            // through OnTeeItemSelected without storing a tee, so the hole step depends on a
            // TeeDetailKey stored earlier.
            if (HasTeeItems)
            {
                RunOnUiThread(ViewManager.OnTeeItemsUpdated);
            }
            else
            {
                RunOnUiThread(ViewManager.OnTeeItemSelected);
            }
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
