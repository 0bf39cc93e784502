using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.WatchApp.Core.Services;
using CyleRa.Compete.WatchApp.CoursePlay;
using CyleRa.Compete.WatchApp.CoursePlay.Models;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using CyleRa.Compete.WatchApp.Navigation;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Watch jobs (D9): the watch app's services and view models on the watch end of the head's session pair, answered by
    /// the phone's WatchAppService that MainApplication starts.
    /// </summary>
    public class WatchJobs
    {
        /// <summary>
        /// The watch app's services as its own head would make them, on the watch end of the session (its caches in a
        /// fresh folder, as on a newly paired watch).
        /// </summary>
        private sealed class Watch
        {
            public readonly WatchSessionService Session = ((WatchSessionService)Get<IXPCSessionService>()).Peer;
            public readonly WatchAuthService Auth;
            public readonly WatchRoundService Rounds;
            public readonly WatchRoundGameManager Game;
            public readonly WatchCompetitionService Competitions;
            public readonly CoursePlayDataContainer Data = new(CyleRa.Compete.Services.DataContainer.Interfaces.DataPolicy.Default);

            public Watch()
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-watch-" + Guid.NewGuid().ToString("N")));
                Session.Initialize();
                Auth = new WatchAuthService(new WatchCacheService(), Session);
                Rounds = new WatchRoundService(Session);
                Game = new WatchRoundGameManager(Rounds);
                Competitions = new WatchCompetitionService(Session);
            }
        }

        [Fact]
        public async Task D9_QuickPlayFromTheWatchScoreAHoleAndReadTheScorecard()
        {
            // The watch is paired before the golfer signs in on the phone, so the phone's account push is what the
            // watch caches, instead of a push racing the watch's own first request.
            _ = TestApp.ApiUrl;
            var watch = new Watch();
            var pushed = new TaskCompletionSource();
            watch.Auth.AccountUpdated += (_, _) => pushed.TrySetResult();
            await SignUpAsync("wrist");
            await pushed.Task.WaitAsync(TimeSpan.FromSeconds(10));

            new HomeViewModel(View<IHomeViewManager>(out var home), watch.Auth).ViewActivated();
            await home.Shown(nameof(IHomeViewManager.ShowQuickPlay));

            var quick = new QuickPlayViewModel(View<IQuickPlayViewManager>(out var quickScreen), watch.Auth, watch.Rounds, watch.Data);
            quick.ViewActivated();
            await quickScreen.Shown(nameof(IQuickPlayViewManager.UpdateUi));
            Assert.False(quick.IsPlayingRound);
            Assert.Equal("W", quick.UserInitials?[..1]);
            var alerts = new AlertScreen { Pick = "Continue" };
            AlertUtil.Presenter = alerts;
            quick.PerformPrimaryAction();
            await quickScreen.Shown(nameof(IQuickPlayViewManager.ContinueToSetupRoundView));

            var courses = new SelectCourseViewModel(View<ISelectCourseViewManager>(out var courseScreen), watch.Rounds, Get<IDeviceLocationManager>(), watch.Data, Get<IGolfCoursesService>());
            courses.ViewActivated();
            await courseScreen.Shown(nameof(ISelectCourseViewManager.OnCourseSearchResultsUpdated));
            courses.CourseResults[0].Click();
            await courseScreen.Shown(nameof(ISelectCourseViewManager.OnCourseSearchItemSelected));

            var tees = new SelectTeesViewModel(View<ISelectTeesViewManager>(out var teeScreen), watch.Auth, watch.Rounds, watch.Data, Get<IGolfCoursesService>());
            tees.ViewActivated();
            await teeScreen.Shown(nameof(ISelectTeesViewManager.OnTeeItemsUpdated));
            tees.TeeItems[0].Click();
            await teeScreen.Shown(nameof(ISelectTeesViewManager.OnTeeItemSelected));

            var holes = new SelectHoleViewModel(View<ISelectHoleViewManager>(out var holeScreen), watch.Rounds, watch.Data);
            holes.SelectHole1();
            holes.StartRound();
            await holeScreen.Shown(nameof(ISelectHoleViewManager.OnContinueToActiveRound));
            var phoneRound = await Get<IRoundScoringService>().GetRoundGame(false);
            Assert.Equal(courses.CourseResults[0].CourseId, phoneRound.GolfCourse.CourseId);
            // The phone pushes the started round to the watch, whose card shows the round its manager holds.
            for (var i = 0; i < 250 && watch.Game.RoundGame == null; i++) await Task.Delay(20);

            var card = new RoundScorecardViewModel(View<IRoundScorecardViewManager>(out var cardScreen), watch.Rounds, watch.Game, watch.Data, Get<ICustomerProfileService>());
            card.ViewActivated();
            await cardScreen.Shown(nameof(IRoundScorecardViewManager.OnScorecardUpdated));
            var hole1 = card.ScorecardItems.OfType<ScorecardScoreItem>().First(i => i.HoleNumber == 1);
            hole1.Click();
            await cardScreen.Shown(nameof(IRoundScorecardViewManager.ShowScoreUpdateView));

            var input = new RoundScoringInputViewModel(View<IRoundScoringInputViewManager>(out var inputScreen), watch.Data, watch.Game);
            input.SetStrokes(5);
            input.UpdateScore();
            await inputScreen.Shown(nameof(IRoundScoringInputViewManager.DismissView));

            var phoneHole = (await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound.Holes.First(h => h.HoleNumber == 1);
            Assert.Equal(5, phoneHole.GrossStrokes);
            // The phone's round moves to the next hole half a second later: that lands here, not in the next test.
            await Task.Delay(700);

            // A casual round has no competition, so its leaderboard says so.
            new RoundLeaderboardViewModel(View<IRoundLeaderboardViewManager>(out var board), watch.Game, watch.Competitions).ViewActivated();
            for (var i = 0; i < 500 && !alerts.Shown.Any(a => a.Title == "Unable to get the competition leaderboard"); i++) await Task.Delay(20);
            Assert.Contains(alerts.Shown, a => a.Title == "Unable to get the competition leaderboard");
            Assert.False(board.Got(nameof(IRoundLeaderboardViewManager.OnLeaderboardItemsUpdated)));

            await watch.Rounds.EndRoundGame(false);
            Assert.Null(await Get<IRoundScoringService>().GetRoundGame(true));
            // The watch stays paired with the phone's session, so its round manager, which hands every hole the phone
            // selects back to the phone, goes with the test.
            watch.Game.Dispose();
        }
    }
}
