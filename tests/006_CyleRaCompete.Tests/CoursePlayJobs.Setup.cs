/*
 * Tests for round setup, course search, competitions and side games. Most build a view model over
 * a recording Screen from View<T>, take services from Get<T>, and await what the screen is shown.
 * StartRoundAsync is the shared path to an open round. It puts a course on IRoundSetupService and
 * drives the setup screen to ContinueToActiveRoundView. It then waits until IRoundGameManager
 * holds the new player round, so later steps act on that round. Tests that touch the backend call
 * SignUpAsync first; the rest call a utility, model or factory directly.
 */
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
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Services.Analytics.Interfaces;
using CyleRa.Compete.Services.Analytics.Util;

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
        internal static async Task<RoundStartingView> StartRoundAsync(int courseId = 1001, RoundType roundType = RoundType.Standard_18_Holes)
        {
            // Set before the setup screen is built and activated, as the search screen does, so
            // that the setup screen opens on this course.
            Get<IRoundSetupService>().SelectedGolfCourse = await Get<IGolfCoursesService>().GetGolfCourseDetailAsync(courseId, false);
            var vm = SetupScreen(out var screen);
            vm.ViewActivated();
            // UpdateUi shows the screen has loaded. Idle then waits out its remaining work, so the
            // round type and start below are applied after loading settles.
            await screen.Shown(nameof(IRoundSetupViewManager.UpdateUi));
            await screen.Idle();
            vm.SetRoundType(roundType);
            vm.StartRound();
            // The first argument of ContinueToActiveRoundView is the RoundStartingView this method
            // returns.
            var started = (RoundStartingView)(await screen.Shown(nameof(IRoundSetupViewManager.ContinueToActiveRoundView)))[0];
            // The round game manager takes up the started round and its hole in the background: that lands here, not in
            // a hole the test selects next.
            var round = (await Get<IRoundScoringService>().GetRoundGame(false)).PlayerRound.PlayerRoundId;
            // Polls at most 1500 times, 20 ms apart, which is about 30 seconds, until the
            // manager's player round id matches the scoring service's. If it never matches, the
            // loop just ends and does not fail. The further 100 ms gives the manager time to take
            // up the round's hole.
            for (var i = 0; i < 1500 && Get<IRoundGameManager>().RoundGame?.PlayerRound?.PlayerRoundId != round; i++) await Task.Delay(20);
            await Task.Delay(100);
            return started;
        }

        [Fact]
        public async Task P1_ANearbySearchStartedWhileANamedOneIsInFlightLeavesTheNamedOneItsResults()
        {
            await SignUpAsync();
            var courses = Get<IGolfCoursesService>();

            // The name typed on the course search, then the Play tab's lookup of the course nearest New York.
            var named = courses.SearchGolfCoursesAsync(new NamedCourseSearch { CourseName = "Cedar" });
            // Both searches start before either is awaited, so the nearby one runs while the named
            // one is in flight. With RecordsPerPage 1, the nearby search returns one course, 1001,
            // and "Cedar" must still get its own 1002.
            var nearby = courses.SearchGolfCoursesAsync(new NearbyCourseSearch { Latitude = 40.7128, Longitude = -74.006, Distance = 5000, RecordsPerPage = 1 });

            Assert.Equal(1002, (await named).GetGolfCourseResults().Single().CourseId);
            Assert.Equal(1001, (await nearby).GetGolfCourseResults().Single().CourseId);
        }

        [Fact]
        public async Task C1_ANameTypedBeforeTheCourseStepsNearbyCoursesCameInKeepsItsResults()
        {
            await SignUpAsync();
            // Set on the same setup service instance that the view model is built over.
            Get<ICompetitionSetupService>().SelectedVisibility = CompetitionVisibility.Virtual;
            var vm = new CompetitionSearchCourseViewModel(View<ICompetitionSearchCourseViewManager>(out var screen), Get<ICompetitionSetupService>(), Get<IGolfCoursesService>(), Get<IDeviceLocationManager>());

            // The golfer types while the step still waits for the device's position; the virtual event and the nearby
            // courses it then lists stay off the typed name's results.
            vm.SearchLocation("Cedar");
            await vm.LoadAsync();
            // Waits for the first LocationResponse that holds at least one
            // CompetitionLocationItem, that is, a course row.
            await screen.Shown(nameof(ICompetitionSearchCourseViewManager.LocationResponse), a => ((IList<CompetitionLocationItemBase>)a[0]).OfType<CompetitionLocationItem>().Any());

            // Flattens every LocationResponse the screen got. Rows that are not
            // CompetitionLocationItem map to null, so any extra row of another kind also breaks
            // the equality with the one-name array.
            var rows = screen.Calls.Where(c => c.Name == nameof(ICompetitionSearchCourseViewManager.LocationResponse)).SelectMany(c => (IList<CompetitionLocationItemBase>)c.Args[0]);
            Assert.Equal(new[] { "Cedar Ridge Golf Course" }, rows.Select(r => (r as CompetitionLocationItem)?.CourseName));
        }

        [Fact]
        public async Task C13_ASignInCheckFailingWhileTheInvitesLoadIsReportedAndClearsTheBusyState()
        {
            await SignUpAsync();
            // The sign-in check fails, as it can offline.
            var auth = View<IAuthenticationService>(out var failing);
            // The recorded IAuthenticationService answers IsAuthenticated with a faulted task and
            // every other call with null.
            failing.Answer = (name, _) => name == nameof(IAuthenticationService.IsAuthenticated) ? Task.FromException<bool>(new HttpRequestException("No connection.")) : null;
            var vm = new CompetitionInviteListViewModel(View<ICompetitionInviteListViewManager>(out var screen), Get<ICompetitionEntriesService>(), Get<ICompetitionsService>(),
                Get<ICompetitionInvitesService>(), auth, Get<ICustomerProfileService>(), Get<IBitmapPhotoRepository>());

            vm.Load();
            // The busy state must return to false even though the load failed. Exactly one alert
            // must be shown, carrying the exception's message.
            await screen.Shown("IsBusy", a => a[0] is false);
            Assert.Equal("No connection.", Assert.Single(Alerts.Shown).Message);
        }

        [Fact]
        public void C1_AnInviteOnlyCompetitionsCreationIsReportedUnderItsOwnEvent()
        {
            // Reading ProgramStart.Api starts the program, so Get<IAnalyticsService> resolves to
            // AnalyticsService, whose Reported list the assertion reads.
            _ = ProgramStart.Api;
            AnalyticsFactory.ReportCompetitionCreated(new CompetitionDetail { Title = "Members Only", CompetitionVisibility = CompetitionVisibility.InviteOnly });
            Assert.Contains(((AnalyticsService)Get<IAnalyticsService>()).Reported, e => e.StartsWith("event: competition_created_invite_only"));
        }

        [Fact]
        public async Task P2_RoundTypeMovesTheStartingHoleIntoItsNineAndOnlyTheCoursesTeesAreTaken()
        {
            await SignUpAsync();
            Get<IRoundSetupService>().SelectedGolfCourse = await Get<IGolfCoursesService>().GetGolfCourseDetailAsync(1002, false);
            var vm = SetupScreen(out var screen);
            vm.ViewActivated();
            await screen.Shown(nameof(IRoundSetupViewManager.UpdateUi));
            await screen.Idle();

            // Back_9 moves the starting hole to 10, the first hole of the back nine.
            vm.SetRoundType(RoundType.Back_9);
            Assert.Equal(10, vm.StartingHoleItem.Data);
            // Hole 3 lies outside the back nine, so the starting hole stays 10.
            vm.SetStartingHole(3);
            Assert.Equal(10, vm.StartingHoleItem.Data);
            // Purple is not among course 1002's tees, so the selected tee stays Black.
            vm.SetTeeMarker(new TeeMarker { Name = "Purple" });
            Assert.Equal("Black", vm.TeeMarkerItem.Data.Name);
        }

        [Fact]
        public async Task P5_JoiningAPrivateRoundFromItsLinkIsRefused()
        {
            await SignUpAsync("ann");
            await StartRoundAsync();
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            // Ann's outing and outing-round ids are kept for Bob's attempt to join.
            int outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;

            // Signing Bob up makes him the signed-in golfer in place of Ann.
            await SignUpAsync("bob");
            await OutingsUtil.JoinPublicRoundAsync(View<IProgressViewManager>(out _), outingId, roundId, () => throw new Exception("join failed"));
            // The refusal must appear as exactly one alert titled RoundPrivate, and Bob must be
            // left with no round game.
            Assert.Equal(TextResource.RoundPrivate, Assert.Single(Alerts.Shown).Title);
            Assert.Null(await Get<IRoundScoringService>().GetRoundGame());
        }

        /// <summary>
        /// Picks the side game <paramref name="name"/> on the in-round side-games screen and its detail sheet (with a
        /// <paramref name="stake"/> per stage, the wager sheet that lies past the wagering gate), then saves (P3's path).
        /// </summary>
        private static async Task<SelectSideGamesViewModel> AddSideGameAsync(string name, int stake = 0)
        {
            // Course 1001 matches StartRoundAsync's default course, and the games provider is
            // built from the same scoring service.
            var vm = new SelectSideGamesViewModel(View<ISelectSideGamesViewManager>(out var screen), Get<IRoundSetupService>(), Get<IRoundScoringService>(), Get<ISideGamesService>(), Get<IDataContainer>(),
                1001, true, (IGamesChallengesProvider)ScoresGamesProviderFactory.Create(Get<IRoundScoringService>()), Get<ISideGameChallengesService>());
            vm.ViewActivated();
            await screen.Shown(nameof(ISelectSideGamesViewManager.RefreshSelectedSideGameItems));
            // First throws if no item in any group has the given name.
            vm.SideGameGroups.SelectMany(g => g.Items).First(i => i.Name == name).Click();
            await screen.Shown(nameof(ISelectSideGamesViewManager.ShowSideGameDetail));
            // A positive stake goes through the wager sheet, which sets the challenge amount
            // before adding the game with its challenge. Zero or less uses the plain detail sheet.
            if (stake > 0)
            {
                var wager = new SideGameDetailChallengeViewModel(View<ISideGameDetailChallengeViewManager>(out _), Get<IDataContainer>());
                wager.Initialize();
                wager.UpdateChallengeAmount(stake);
                wager.AddSideGameAndChallenge();
            }
            else
            {
                var detail = new SelectSideGameDetailViewModel(View<ISelectSideGameDetailViewManager>(out _), Get<IDataContainer>());
                detail.Initialize();
                detail.AddSideGame();
            }
            // The primary action saves the picks; ReturnToRound confirms the screen handed back to
            // the round.
            vm.PerformPrimaryAction();
            await screen.Shown(nameof(ISelectSideGamesViewManager.ReturnToRound));
            return vm;
        }

        [Fact]
        public async Task P6_ResumeIsRefusedWhileARoundIsOpenAndRestoresTheServersRoundOnceThePhoneLostIt()
        {
            await SignUpAsync();
            // The round game manager takes up a started or resumed round in the background as soon as it is told.
            var scoring = Get<IRoundScoringService>();
            var told = new List<int?>();
            // Each RoundStarted records the round id the scoring service reports at that moment.
            // GetRoundGame runs on Task.Run and is waited on synchronously inside the handler.
            EventHandler takeUp = (s, e) => told.Add(Task.Run(() => scoring.GetRoundGame()).GetAwaiter().GetResult()?.PlayerRound?.PlayerRoundId);
            scoring.RoundStarted += takeUp;
            await StartRoundAsync();
            await EnterScoreAsync(1, 5);
            var game = await scoring.GetRoundGame(true);
            int mine = game.PlayerRound.PlayerRoundId, outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;
            // While the round is still open on the phone, resuming it is refused with
            // ExistingPlayerRound.
            var refused = await Assert.ThrowsAsync<RoundScoringException>(() => scoring.ResumePlayerRound(mine, outingId, roundId, null));
            Assert.Equal(RoundScoringError.ExistingPlayerRound, refused.Error);

            // Clearing the cached outing round and resetting the round game makes the phone lose
            // the round, so GetRoundGame returns null.
            await Get<IRoundScoringCache>().SetOutingRound(null);
            scoring.ResetRoundGame();
            Assert.Null(await scoring.GetRoundGame());
            // With nothing open locally, the same resume now succeeds.
            await scoring.ResumePlayerRound(mine, outingId, roundId, null);
            scoring.RoundStarted -= takeUp;
            var resumed = await scoring.GetRoundGame(true);
            // One entry per RoundStarted, from the start and the resume, and both name the same
            // round.
            Assert.Equal(new int?[] { mine, mine }, told);
            // The restored game keeps course 1001 and the 5 gross strokes entered on hole 1.
            Assert.Equal((mine, 1001, 5), (resumed.PlayerRound.PlayerRoundId, resumed.GolfCourse.CourseId, resumed.PlayerRound.GetRoundHole(1).GrossStrokes));
        }

        [Fact]
        public void P3_ABuyInWithoutStageNamesIsStakedOnceForTheRound()
        {
            var challenge = new SideGameChallenge
            {
                Challenge = new CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge { TotalBuyInAmount = new Golf.Abstractions.Models.Money.Money { Amount = 30m } },
                SideGameTemplateVariantSummary = new CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.SideGameTemplateVariantSummary { StageNames = new Dictionary<int, string>() }
            };

            // With an empty StageNames dictionary, the stake per stage equals the whole 30 buy-in.
            Assert.Equal(30m, challenge.ChallengeAmountByStage);
        }

        [Fact]
        public void C11_APartWayGolferIsRankedAndOnlyAFinishedOneReadsF()
        {
            // Row marks holes 1 to scored as Completed and the rest as Unscored; ThruHole is null
            // when no hole is scored.
            LeaderboardItem Row(int scored) => LeaderboardItemUtil.GetLeaderboardItem(new CompetitionDetail(),
                new CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualStrokeLeaderBoardEntry
                {
                    Rank = new CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.LeaderBoardEntryRank { Rank = 1 },
                    ThruHole = scored == 0 ? null : scored,
                    Holes = Enumerable.Range(1, 18).Select(h => new PlayerRoundHole
                    {
                        HoleNumber = (byte)h,
                        Status = h <= scored ? PlayerRoundHoleStatus.Completed : PlayerRoundHoleStatus.Unscored
                    }).ToList()
                });

            // Worked cases: 0 holes gives Unscored with the placeholder, 9 holes gives a ranked
            // row reading "9", and 18 holes reads "F".
            var notStarted = Row(0);
            var partWay = Row(9);
            var finished = Row(18);
            Assert.True(notStarted.Unscored);
            Assert.Equal(TextResource.ValuePlaceholder, notStarted.Thru);
            Assert.False(partWay.Unscored);
            Assert.Equal("9", partWay.Thru);
            Assert.False(finished.Unscored);
            Assert.Equal("F", finished.Thru);
        }
    }
}
