using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Social.Media;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// Round setup screen: course, holes, starting hole, tees and handicap scoring, preset and
    /// locked by the round configuration. Each activation reloads the course (the course search
    /// screen writes its choice to the setup service); the choices go to the setup service when
    /// the round starts, setup continues or the screen is left.
    /// </summary>
    public class RoundSetupViewModel : RoundSetupFlowViewModel
    {
        protected IRoundSetupViewManager ViewManager { get; }

        protected new ICompeteRoundSetupService RoundSetupService { get; }

        protected IRoundConfiguration RoundSetupConfig { get; }

        protected IAuthenticationService AuthService { get; }

        protected IGolfCoursesService CoursesService { get; }

        protected IDeviceLocationManager LocationManager { get; }

        public SetupCourseItem CourseItem { get; } = new SetupCourseItem();

        public SetupRoundTypeItem RoundTypeItem { get; } = new SetupRoundTypeItem();

        public SetupStartingHoleItem StartingHoleItem { get; } = new SetupStartingHoleItem();

        public SetupTeeMarkerItem TeeMarkerItem { get; } = new SetupTeeMarkerItem();

        public SetupHandicapScoringItem HandicapItem { get; } = new SetupHandicapScoringItem();

        public LookingForItem LookingForItem { get; } = new LookingForItem { Header = TextResource.LookingForHeader, Body = TextResource.LookingForBody };

        public IList<ViewItem> RoundSetupItems { get; protected set; } = new List<ViewItem>();

        /// <summary>
        /// The tees of the selected course rated for the golfer's gender, for the tee picker.
        /// </summary>
        public IList<TeeMarker> TeeMarkers => (CourseItem.Data?.Data as GolfCourseDetail)?.TeeMarkers?.GetMarkersByGender(UserGender) ?? new List<TeeMarker>();

        /// <summary>
        /// The course the golfer picked on the course search screen, if any.
        /// </summary>
        public CourseItem SelectedCourse => RoundSetupService.SelectedGolfCourse == null ? null : new CourseItem(RoundSetupService.SelectedGolfCourse);

        /// <summary>
        /// The holes of the chosen round, for the starting-hole picker.
        /// </summary>
        public IList<int> StartingHoles => Enumerable.Range(1, 18).Where(x => IsHoleInRound(x, RoundTypeItem.Data)).ToList();

        protected Gender UserGender { get; set; } = Gender.Male;

        protected override bool CanStartRound => CourseItem.Data?.Data != null && TeeMarkerItem.Data != null;

        protected override bool CanContinueSetup => CanStartRound;

        public RoundSetupViewModel(IRoundSetupViewManager viewManager, ICompeteRoundSetupService roundSetupService, IRoundScoringService roundScoringService, IRoundConfiguration roundSetupConfig, IAuthenticationService authService, ICustomerProfileService profileService, IBitmapPhotoRepository bitmapPhotoRepository, IRoundSettingsService roundSettingsService, IGolfCoursesService coursesService, IDeviceLocationManager locationManager)
            : base(viewManager, roundSetupService, roundScoringService)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            RoundSetupService = roundSetupService;
            RoundSetupConfig = roundSetupConfig ?? throw new ArgumentNullException(nameof(roundSetupConfig));
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));

            RoundTypeItem.Data = RoundSetupConfig.RoundType ?? RoundType.Standard_18_Holes;
            StartingHoleItem.Data = RoundSetupConfig.StartingHole ?? 1;
            HandicapItem.Data = RoundSetupConfig.HandicapOn ?? false;

            CourseItem.Click = SelectCourse;
            RoundTypeItem.Click = SelectRoundType;
            StartingHoleItem.Click = SelectStartingHole;
            TeeMarkerItem.Click = SelectTees;
            HandicapItem.Click = SelectScoring;
        }

        public override void ViewActivated()
        {
            base.ViewActivated();
            ExecuteLoadingTask(() => LoadRoundSetupAsync(false));
        }

        public void SelectCourse() => ShowIf(RoundSetupConfig.SelectedCourseEditable, ViewManager.ShowCourseSelectView);

        public void SelectRoundType() => ShowIf(RoundTypeItem.Enabled, ViewManager.ShowRoundTypeSelectView);

        public void SelectStartingHole() => ShowIf(StartingHoleItem.Enabled, ViewManager.ShowStartingHoleSelectView);

        public void SelectTees() => ShowIf(TeeMarkerItem.Enabled, ViewManager.ShowTeesSelectView);

        public void SelectScoring() => ShowIf(HandicapItem.Enabled, ViewManager.ShowScoringSelectView);

        /// <summary>
        /// Ignored when the round type is locked or the course does not offer it.
        /// </summary>
        public void SetRoundType(RoundType roundType)
        {
            if (!RoundTypeItem.Enabled || !RoundTypeItem.RoundTypesList.Contains(roundType))
            {
                return;
            }

            RoundTypeItem.Data = roundType;
            TeeMarkerItem.RoundType = roundType;
            // A starting hole outside the new nine moves to the nine's first hole.
            StartingHoleItem.Data = IsHoleInRound(StartingHoleItem.Data, roundType) ? StartingHoleItem.Data : GetFirstHole(roundType);
            RunOnUiThread(ViewManager.UpdateUi);
        }

        /// <summary>
        /// Ignored when the starting hole is locked or not a hole of the chosen round.
        /// </summary>
        public void SetStartingHole(int holeNumber)
        {
            if (!RoundSetupConfig.StartingHoleEditable || !IsHoleInRound(holeNumber, RoundTypeItem.Data))
            {
                return;
            }

            StartingHoleItem.Data = holeNumber;
            RunOnUiThread(ViewManager.UpdateUi);
        }

        /// <summary>
        /// Only the selected course's tees can be chosen.
        /// </summary>
        public void SetTeeMarker(TeeMarker teeMarker)
        {
            if (!TeeMarkerItem.Enabled || teeMarker == null || !TeeMarkers.Any(x => x.CompareTo(teeMarker.Name)))
            {
                return;
            }

            TeeMarkerItem.Data = teeMarker;
            RunOnUiThread(ViewManager.UpdateUi);
        }

        public void SetHandicapEnabled(bool enabled)
        {
            if (!HandicapItem.Enabled)
            {
                return;
            }

            HandicapItem.Data = enabled;
            RunOnUiThread(ViewManager.UpdateUi);
        }

        protected virtual async Task LoadRoundSetupAsync(bool forceFetch)
        {
            if (!await AuthService.IsAuthenticated())
            {
                RunOnUiThread(ViewManager.OnNotAuthenticated);
                return;
            }

            UserGender = (await AuthService.GetUserProfileAsync(false))?.Gender ?? Gender.Male;
            TeeMarkerItem.SetGender(UserGender);

            await GetSelectedCourse(forceFetch);
            UpdateSupportedRoundTypes();
            UpdateTeeMarker();

            RoundSetupItems = BuildRoundSetupItems();
            RunOnUiThread(ViewManager.UpdateUi);
        }

        /// <summary>
        /// The golfer's pick from course search, else the configured course, else the nearest one.
        /// Tees come only with a course's detail, so a search result is fetched in full.
        /// </summary>
        protected virtual async Task GetSelectedCourse(bool forceFetch = false)
        {
            CourseItem selectedCourse = SelectedCourse;
            int? courseId = selectedCourse?.CourseId ?? RoundSetupConfig.SelectedCourseId;

            if (courseId == null)
            {
                await GetNearestCourse(forceFetch);
                return;
            }

            if (selectedCourse?.Data is GolfCourseDetail && !forceFetch)
            {
                CourseItem.Data = selectedCourse;
                return;
            }

            GolfCourseDetail detail = await CoursesService.GetGolfCourseDetailAsync(courseId.Value, false);
            CourseItem.Data = detail != null ? new CourseItem(detail) : null;
        }

        /// <summary>
        /// The course nearest the device, or none when location is denied or nothing is near.
        /// </summary>
        protected virtual async Task GetNearestCourse(bool forceFetch = false)
        {
            CourseItem courseItem = null;
            try
            {
                var location = await LocationManager.RequestLocation();
                if (location?.Coordinate.IsValid == true)
                {
                    var results = await CoursesService.SearchGolfCoursesAsync(new NearbyCourseSearch
                    {
                        Latitude = location.Coordinate.Latitude,
                        Longitude = location.Coordinate.Longitude,
                        Distance = CourseSearchViewModel.CourseSearchRadiusMiles,
                        Unit = DistanceUnit.Miles,
                        Page = 1,
                        RecordsPerPage = 1,
                    });

                    var nearest = results?.GetDistanceSortResults()?.FirstOrDefault()?.Data;
                    GolfCourseDetail detail = nearest == null ? null : await CoursesService.GetGolfCourseDetailAsync(nearest.CourseId, false);
                    courseItem = detail != null ? new CourseItem(detail) : null;
                }
            }
            catch (DeviceServiceUsageDeniedException)
            {
            }

            CourseItem.Data = courseItem;
        }

        /// <summary>
        /// A course of nine holes or fewer plays the front nine only; a longer one offers all
        /// three. The chosen type is kept when the course offers it.
        /// </summary>
        protected void UpdateSupportedRoundTypes()
        {
            var holeCount = CourseItem.Data?.HoleCount ?? 18;
            RoundTypeItem.RoundTypesList = holeCount > 9
                ? new List<RoundType> { RoundType.Front_9, RoundType.Back_9, RoundType.Standard_18_Holes }
                : new List<RoundType> { RoundType.Front_9 };

            if (!RoundTypeItem.RoundTypesList.Contains(RoundTypeItem.Data))
            {
                RoundTypeItem.Data = RoundTypeItem.RoundTypesList.Last();
            }

            RoundTypeItem.Enabled = RoundSetupConfig.RoundTypeEditable && RoundTypeItem.RoundTypesList.Count > 1;
            TeeMarkerItem.RoundType = RoundTypeItem.Data;

            if (!IsHoleInRound(StartingHoleItem.Data, RoundTypeItem.Data))
            {
                StartingHoleItem.Data = GetFirstHole(RoundTypeItem.Data);
            }
        }

        /// <summary>
        /// Keeps the chosen tees when the course has them; otherwise the configured tees for the
        /// golfer's gender, the setup's tees, or the course's first tees for that gender.
        /// </summary>
        protected void UpdateTeeMarker()
        {
            var teeMarkers = TeeMarkers;
            TeeMarker configured = UserGender == Gender.Male ? RoundSetupConfig.SelectedMaleTees : RoundSetupConfig.SelectedFemaleTees;

            TeeMarkerItem.Data = new[] { TeeMarkerItem.Data, configured, RoundSetupService.SelectedMarker }
                .Where(x => x != null)
                .Select(x => teeMarkers.FirstOrDefault(t => t.CompareTo(x.Name)))
                .FirstOrDefault(x => x != null) ?? teeMarkers.FirstOrDefault();
        }

        protected override Task SaveRoundSetupState()
        {
            RoundSetupService.SelectedGolfCourse = CourseItem.Data?.Data;
            RoundSetupService.SelectedMarker = TeeMarkerItem.Data;
            RoundSetupService.RoundType = RoundTypeItem.Data;
            RoundSetupService.StartingHole = StartingHoleItem.Data;
            RoundSetupService.HandicapPercentage = HandicapItem.Data ? 100 : 0;
            RoundSetupService.GuestGolfers ??= new List<CyleRa.Compete.Services.ScoringEngine.Models.PlayerGroup>();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The rows of the setup card in screen order; the configuration hides rows and locks them.
        /// </summary>
        protected virtual IList<ViewItem> BuildRoundSetupItems()
        {
            CourseItem.Enabled = RoundSetupConfig.SelectedCourseEditable;
            StartingHoleItem.Enabled = RoundSetupConfig.StartingHoleEditable;
            TeeMarkerItem.Enabled = RoundSetupConfig.SelectedTeesEditable;
            HandicapItem.Enabled = RoundSetupConfig.HandicapOnEditable;

            var items = new List<ViewItem>();
            AddUnlessHidden(items, CourseItem, RoundSetupConfig.SelectedCourseHidden);
            AddUnlessHidden(items, RoundTypeItem, RoundSetupConfig.RoundTypeHidden);
            AddUnlessHidden(items, StartingHoleItem, RoundSetupConfig.StartingHoleHidden);
            AddUnlessHidden(items, TeeMarkerItem, RoundSetupConfig.SelectedTeesHidden);
            AddUnlessHidden(items, HandicapItem, RoundSetupConfig.HandicapOnHidden);
            items.Add(LookingForItem);
            return items;
        }

        private static void AddUnlessHidden(IList<ViewItem> items, ViewItem item, bool hidden)
        {
            item.Clickable = item.Enabled && item.Click != null;
            if (!hidden)
            {
                items.Add(item);
            }
        }

        private void ShowIf(bool enabled, Action show)
        {
            if (enabled)
            {
                RunOnUiThread(show);
            }
        }

        private static int GetFirstHole(RoundType roundType) => roundType == RoundType.Back_9 ? 10 : 1;

        private static bool IsHoleInRound(int holeNumber, RoundType roundType) => roundType switch
        {
            RoundType.Front_9 => holeNumber >= 1 && holeNumber <= 9,
            RoundType.Back_9 => holeNumber >= 10 && holeNumber <= 18,
            _ => holeNumber >= 1 && holeNumber <= 18,
        };
    }
}
