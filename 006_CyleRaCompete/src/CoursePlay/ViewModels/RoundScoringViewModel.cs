/*
 * View model for the hole-by-hole scoring screen. It reads round state from the round game manager
 * and the settings service, and subscribes to their events when constructed. Each event either
 * forwards data to the view manager on the UI thread or recomputes the GPS stats (distance, par,
 * handicap), which are then announced through OnGpsStatsUpdated. Hole navigation only writes
 * SelectedHole on the manager, and the view follows when the manager raises SelectedHoleChanged.
 * The end of a round is kept in a flag and reported only while the view is visible, so an end that
 * happens while hidden is shown on the next activation.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using System;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundScoringViewModel : BaseViewModel
    {
        private bool isLoading = false;
        /// <summary>
        /// Set by OnRoundEnded and never cleared here, so once true, CheckIsRoundEnded reports the
        /// end again on every later activation while the view is visible.
        /// </summary>
        private bool roundEnded = false;

        // MARK: - Dependencies

        protected IRoundScoringViewManager ViewManager { get; }
        protected IRoundGameManager RoundGameManager { get; }
        protected ICompeteRoundScoringService RoundScoringService { get; }
        protected IRoundSettingsService RoundSettingsService { get; }
        protected DeviceHardwareCoordinator HardwareCoordinator { get; }
        /// <summary>
        /// Looked up through Locator on every access instead of being injected through the
        /// constructor.
        /// </summary>
        protected IGolfCoursesApi CoursesService => Locator.Get<IGolfCoursesApi>();

        // MARK: - View State Properties

        public RoundGame RoundGame => RoundGameManager.RoundGame;
        public RoundSettings RoundSettings => RoundSettingsService.RoundSettings;
        /// <summary>
        /// Falls back to hole 1 while the manager has no selected hole.
        /// </summary>
        public int CurrentHole => RoundGameManager.SelectedHole ?? 1;
        /// <summary>
        /// Is 0 until a round with a course is loaded. With 0, NextHoleText is null on every hole,
        /// so the finish control shows.
        /// </summary>
        public int HoleCount => RoundGame?.GolfCourse?.NumberOfHoles ?? 0;
        public string ViewTitle => "Hole " + CurrentHoleText;
        public string CurrentHoleText => $"{CurrentHole}";
        /// <summary>
        /// On hole 5 this gives "← 4". On hole 1 it is null, which tells the view there is no
        /// earlier hole.
        /// </summary>
        public string PriorHoleText => CurrentHole <= 1 ? null : $"\u2190 {CurrentHole - 1}";
        /// <summary>
        /// On hole 5 of 18 this gives "6 →". On hole 18 it is null.
        /// </summary>
        public string NextHoleText => CurrentHole >= HoleCount ? null : $"{CurrentHole + 1} \u2192";
        /// <summary>
        /// The finish control is hidden while a next hole exists, so it shows only on the last hole
        /// or when HoleCount is 0.
        /// </summary>
        public bool FinishRoundHidden => NextHoleText != null;
        
        // MARK: - GPS Stats Properties
        
        public string HoleParText { get; protected set; } = null;
        public string HoleHandicapText { get; protected set; } = null;
        public string DistanceText { get; protected set; } = null;
        public string DistanceUnit { get; protected set; } = null;

        // MARK: - Constructors

        public RoundScoringViewModel(IRoundScoringViewManager viewManager,
            IRoundGameManager roundGameManager,
            ICompeteRoundScoringService roundScoringService,
            IRoundSettingsService roundSettingsService,
            DeviceHardwareCoordinator hardwareCoordinator) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
            RoundSettingsService = roundSettingsService ?? throw new ArgumentNullException(nameof(roundSettingsService));
            HardwareCoordinator = hardwareCoordinator ?? throw new ArgumentNullException(nameof(hardwareCoordinator));

            // Removing the handlers before adding them keeps each one subscribed at most once for
            // this instance.
            UnregisterEvents();
            RegisterEvents();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Detaches every handler so the services stop calling into a disposed view model.
            UnregisterEvents();
        }
        
        // MARK: - View Model Lifecyle

        public virtual void Initialize()
        {
            // forceFetch is passed on to RefreshData, which subclasses may override to use it.
            ReloadView(forceFetch: true);
        }

        /// <summary>
        /// Activation both picks up a round end that happened while hidden and switches the
        /// hardware into course-play usage, which ViewDeactivated undoes.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();
            
            // Check if round ended while the view model was not activated
            CheckIsRoundEnded();
            
            // Set device hardware usage level
            HardwareCoordinator.SetUsageLevel(HardwareUsageType.CoursePlay);
        }

        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            
            // Reset device hardware usage level
            HardwareCoordinator.SetUsageLevel(HardwareUsageType.Default);
        }

        // MARK: - View Logic

        public void SelectHole(int holeNumber)
        {
            // The number is not range-checked. The view updates only when the manager raises
            // SelectedHoleChanged.
            RoundGameManager.SelectedHole = holeNumber;
        }

        public void SelectNextHole()
        {
            // The result is not compared with HoleCount. The bound the view gets is NextHoleText,
            // which is null on the last hole.
            RoundGameManager.SelectedHole = CurrentHole + 1;
        }

        public void SelectPreviousHole()
        {
            RoundGameManager.SelectedHole = CurrentHole - 1;
        }

        public void FinishRound()
        {
            // Finishing only opens the full scorecard with games hidden. Ending the round itself
            // goes through PromptEndActiveRound.
            ViewFullScorecard();
        }

        public void ViewFullScorecard(bool showGames = false)
        {
            // Must run on main thread
            RunOnUiThread(() =>
            {
                ViewManager.ShowRoundScorecard(showGames);
            });
        }

        public void ViewRoundOptions()
        {
            Alert.Builder builder = new Alert.Builder()
                .SetStyle(AlertStyle.Sheet)
                .SetTitle(TextResource.RoundOptionsTitle)
                .SetMessage(TextResource.RoundOptionsMessage);

            // If this is a non-competition round, manage golfers is not available if the round
            // has been submitted
            bool notCompetitionRoundAndNotSubmitted = RoundGame?.IsCompetitionRound == false &&
                                                        RoundGame?.GolfOutingRound?.PlayerRounds
                                                            ?.IsAnyRoundFinalized() == false;

            // Both comparisons use "== false" on nullable values. A missing round or missing
            // player rounds yields null rather than false, so Manage Golfers stays hidden until
            // the data is loaded.
            if (notCompetitionRoundAndNotSubmitted)
            {
                builder.AddAction(
                    TextResource.ManageGolfers,
                    AlertActionStyle.Default,
                    action => ViewGolferManagement()
                );
            }

            // Settings, End Round and Cancel are added for every round, after the optional Manage
            // Golfers entry.
            builder.AddAction(
                    TextResource.Settings,
                    AlertActionStyle.Default,
                    action => ViewRoundSettings()
                )
                .AddAction(
                    TextResource.EndRound,
                    AlertActionStyle.Destructive,
                    action => PromptEndActiveRound()
                )
                .AddAction(
                    TextResource.DialogActionCancel,
                    AlertActionStyle.Cancel
                );

            PresentAlert(builder.Build());
        }

        public void ViewGolferManagement()
        {
            // Must run on main thread
            RunOnUiThread(() => ViewManager.ShowGolferManagement());
        }

        public void ViewRoundSettings()
        {
            // Must run on main thread
            RunOnUiThread(() => ViewManager.ShowRoundSettings());
        }

        public void PromptEndActiveRound()
        {
            // Once the end-round flow completes, it continues to the full scorecard.
            EndRoundFlow flow = new EndRoundFlow.Builder()
                .SetNext(() => ViewFullScorecard())
                .Build();
            
            RoundEndUtil.TryEndRound(ViewManager, flow);
        }

        // MARK: - Events
        
        protected void RegisterEvents()
        {
            RoundGameManager.RoundGameLoaded += OnRoundGameLoaded;
            RoundGameManager.SelectedHoleChanged += OnSelectedHoleChanged;
            RoundGameManager.UserLocationChanged += OnUserLocationChanged;
            RoundScoringService.RoundEnded += OnRoundEnded;
            RoundSettingsService.RoundSettingsChanged += OnRoundSettingsChanged;
        }

        protected void UnregisterEvents()
        {
            RoundGameManager.RoundGameLoaded -= OnRoundGameLoaded;
            RoundGameManager.SelectedHoleChanged -= OnSelectedHoleChanged;
            RoundGameManager.UserLocationChanged -= OnUserLocationChanged;
            RoundScoringService.RoundEnded -= OnRoundEnded;
            RoundSettingsService.RoundSettingsChanged -= OnRoundSettingsChanged;
        }

        // MARK: - Data Logic
        
        protected void ReloadView(bool forceFetch = false)
        {
            // ExecuteLoadingTask runs the refresh with the base class loading handling. The 100 ms
            // delay runs before the round data is requested.
            ExecuteLoadingTask(async () =>
            {
                // Delay data refresh 
                await Task.Delay(100);
                
                // Reload round data
                await RefreshData(forceFetch);
            });
        }

        protected virtual async Task RefreshData(bool forceFetch = false)
        {
            // The manager decides whether a load is needed. triggerEvent is true here.
            await RoundGameManager.LoadRoundDataIfNeededAsync(triggerEvent: true);
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions. Every failure is
        /// caught below and only written to the console.
        /// </summary>
        protected async void UpdateGpsStats()
        {
            try
            {
                var markerName = RoundGame?.PlayerRound?.TeeMarkerInfo?.TeeMarker;

                var accessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync();
                
                // Course id 0 is requested when no player round is loaded.
                var courseResult = await CoursesService.GetGolfCourseDetailAsync(
                    RoundGame?.PlayerRound?.GolfCourseId ?? 0
                );
                // The tee marker is matched by exact, case-sensitive name against the player
                // round's marker.
                TeeMarker teeMarker = courseResult?.Data?.TeeMarkers?
                    .FirstOrDefault(x => string.Equals(x.Name, markerName));

                // Distance text
                if (RoundGame?.PlayerRound?.PlayerGender == CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Female ||
                    accessGolfer?.Gender == CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender.Female)
                {
                    // The female distance is used if either the round's player gender or the
                    // linked access golfer's gender is female. The table is keyed by the hole
                    // number as a byte, so hole 5 reads entry 5. A missing marker or a missing
                    // value shows the placeholder.
                    DistanceText =
                        teeMarker?.HoleGenderDistanceYards[(byte)CurrentHole]?.FemaleDistance?.ToString() ??
                        TextResource.ValuePlaceholder;
                }
                else
                {
                    // The male distance is used in every other case, including when no gender is
                    // known.
                    DistanceText =
                        teeMarker?.HoleGenderDistanceYards[(byte)CurrentHole]?.MaleDistance.ToString() ??
                        TextResource.ValuePlaceholder;
                }

                // The unit text comes from the current round settings, which is why
                // OnRoundSettingsChanged also reruns this method.
                DistanceUnit = RoundSettingsUtil.GetDistanceUnitText(RoundSettingsService);

                // Hole par text
                var holePar = RoundGameManager.GetHolePar();
                // A par of 4 shows as "4". No par value shows the placeholder.
                HoleParText = !holePar.HasValue ? TextResource.ValuePlaceholder : $"{holePar.Value}";

                // Hole handicap text
                var holeHandicap = RoundGameManager.GetHoleHandicap();
                HoleHandicapText = !holeHandicap.HasValue ? TextResource.ValuePlaceholder : $"{holeHandicap.Value}";

                // Notify on main thread
                RunOnUiThread(ViewManager.OnGpsStatsUpdated);
            }
            catch (Exception e)
            {
                // Errors are only logged. The stat properties keep whatever values were assigned
                // before the failure, and no update is announced.
                Console.WriteLine(e);
            }
        }

        // MARK: - Event Handlers

        protected virtual void OnRoundGameLoaded(object sender, EventArgs e)
        {
            // Must run on main thread
            RunOnUiThread(() =>
            {
                // Passes the round game as it is when this UI-thread callback runs.
                ViewManager.OnRoundGameLoaded(RoundGame);
            });
        }

        protected virtual void OnSelectedHoleChanged(object sender, EventArgs e)
        {
            // Must run on main thread
            RunOnUiThread(() =>
            {
                // The hole is read when the UI-thread callback runs, not when the event fired.
                ViewManager.OnSelectedHoleChanged(CurrentHole);
            });

            // Started without awaiting. It finishes after this handler returns and then notifies
            // the view itself.
            UpdateGpsStats();
        }

        protected virtual void OnUserLocationChanged(object sender, EventArgs e)
        {
            // Each location change recomputes every GPS stat and fetches course details again.
            UpdateGpsStats();
        }

        protected virtual void OnRoundSettingsChanged(object sender, EventArgs e)
        {
            UpdateGpsStats();
        }

        protected virtual void OnRoundEnded(object sender, EventArgs e)
        {
            // The flag is set before checking, so if the view is hidden now, the next
            // ViewActivated still reports the end.
            roundEnded = true;
            CheckIsRoundEnded();
        }

        /// <summary>
        /// Called from OnRoundEnded and from ViewActivated, so an end is shown either right away or
        /// when the view next becomes visible.
        /// </summary>
        protected void CheckIsRoundEnded()
        {
            // Notify view manager when round ends only if it is visible
            if (roundEnded && ViewManager.IsVisible)
            {
                // Must run on main thread
                RunOnUiThread(ViewManager.OnRoundGameEnded);   
            }
        }
    }
}
