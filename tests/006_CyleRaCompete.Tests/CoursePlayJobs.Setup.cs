using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// The round setup screen as the platform opens it for a casual round.
        /// </summary>
        private static RoundSetupViewModel SetupScreen(out Screen screen, IRoundConfiguration config = null) =>
            new RoundSetupViewModel(View<IRoundSetupViewManager>(out screen), Get<ICompeteRoundSetupService>(), Get<IRoundScoringService>(), config ?? RoundConfigFactory.Create(),
                Get<IAuthenticationService>(), Get<ICustomerProfileService>(), Get<IBitmapPhotoRepository>(), Get<IRoundSettingsService>(), Get<IGolfCoursesService>(), Get<IDeviceLocationManager>());

        /// <summary>
        /// Picks course <paramref name="courseId"/> as the search screen does, sets the round up and starts it (P4's path).
        /// </summary>
        private static async Task<RoundStartingView> StartRoundAsync(int courseId = 1001, RoundType roundType = RoundType.Standard_18_Holes)
        {
            Get<IRoundSetupService>().SelectedGolfCourse = await Get<IGolfCoursesService>().GetGolfCourseDetailAsync(courseId, false);
            var vm = SetupScreen(out var screen);
            vm.ViewActivated();
            await screen.Shown(nameof(IRoundSetupViewManager.UpdateUi));
            await screen.Idle();
            vm.SetRoundType(roundType);
            vm.StartRound();
            return (RoundStartingView)(await screen.Shown(nameof(IRoundSetupViewManager.ContinueToActiveRoundView), 30))[0];
        }

        [Fact]
        public async Task P2_ConfigureRoundKeepsOnlyChoicesTheCourseOffers()
        {
            await SignUpAsync();
            Get<IRoundSetupService>().SelectedGolfCourse = (await Get<IGolfCoursesService>().SearchGolfCoursesAsync(new NamedCourseSearch { CourseName = "Cedar", Page = 1, RecordsPerPage = 5 })).GetDistanceSortResults()[0].Data;
            var vm = SetupScreen(out var screen);
            vm.ViewActivated();
            await screen.Shown(nameof(IRoundSetupViewManager.UpdateUi));
            await screen.Idle();
            Assert.Equal(1002, vm.CourseItem.Data.CourseId);
            Assert.Equal(new[] { "Black", "Gold", "Silver" }, vm.TeeMarkers.Select(t => t.Name));

            vm.SetRoundType(RoundType.Back_9);
            Assert.Equal(10, vm.StartingHoleItem.Data);
            vm.SetStartingHole(3);
            Assert.Equal(10, vm.StartingHoleItem.Data);
            vm.SetTeeMarker(new TeeMarker { Name = "Purple" });
            Assert.Equal("Black", vm.TeeMarkerItem.Data.Name);
            vm.SetTeeMarker(vm.TeeMarkers[1]);
            vm.SetHandicapEnabled(true);
            vm.ContinueSetup();
            await screen.Shown(nameof(IRoundSetupViewManager.ContinueToNextSetupView));
            var setup = Get<ICompeteRoundSetupService>();
            Assert.Equal(("Gold", RoundType.Back_9, 10, 100), (setup.SelectedMarker.Name, setup.RoundType, setup.StartingHole, (int)setup.HandicapPercentage));
        }

        [Fact]
        public async Task P4_StartRoundCreatesOutingAndPlayerRoundOnTheBackend()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            Assert.Equal(1001, game.GolfCourse.CourseId);
            Assert.True(await Get<IRoundScoringService>().IsScoringRound());

        }
    }
}
