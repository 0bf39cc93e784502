using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Stats;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        [Fact]
        public async Task P14_EndRoundAsksAndExitsWithoutSaving()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await EnterScoreAsync(1, 4);
            var next = false;
            var exited = new TaskCompletionSource();
            Alerts.Pick = TextResource.EndRoundActionExitWithoutSaving;
            View<IProgressViewManager>(out var screen).TryEndRound(new EndRoundFlow.Builder().SetNext(() => next = true).SetExit(() => exited.TrySetResult()).Build());
            await exited.Task.WaitAsync(TimeSpan.FromSeconds(15));
            var asked = Assert.Single(Alerts.Shown);
            Assert.Equal(TextResource.EndRoundMessageCasualMainPlayerScoringIncomplete, asked.Message);
            Assert.Contains(asked.Actions, a => a.Title == TextResource.EndRoundActionFinishScoring);
            Assert.False(next);
            Assert.False(await Get<IRoundScoringService>().IsScoringRound());
        }

        [Fact]
        public async Task P17_ScoresGamesLiveThenPastScorecardDeleted()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await EnterScoreAsync(1, 4);
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            var round = game.PlayerRound;
            int outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;
            var live = new ScoresGamesViewModel(View<IScoresGamesViewManager>(out var liveScreen), outingId, roundId, round.PlayerRoundId);
            live.ViewActivated();
            await liveScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.NotNull(liveScreen.Calls.FirstOrDefault(c => c.Name == "set_ScoresGamesProvider").Args?[0]);
            Assert.False(live.ShowConfirmationBtn);

            await Get<IRoundScoringService>().EndPlayerRound(true);
            await Task.Delay(200);
            liveScreen.Calls.Clear();
            live.ReloadView();
            await liveScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.True(live.ShowConfirmationBtn);
            var past = new PastScoresGamesViewModel(View<IPastScoresGamesViewManager>(out var pastScreen), Get<IPlayerRoundsService>(), outingId, roundId, round.PlayerRoundId);
            past.ViewActivated();
            await pastScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.False(past.ShowConfirmationBtn);
            Assert.Contains((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, true)).Items, r => r.PlayerRoundId == round.PlayerRoundId);
            past.DeleteScorecardAsync();
            await pastScreen.Shown(nameof(IPastScoresGamesViewManager.CloseScoresGamesView));
            Assert.DoesNotContain((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, true)).Items, r => r.PlayerRoundId == round.PlayerRoundId);
        }
    
        [Fact]
        public async Task P3_MoneyChallengesAreNotOfferedOutsideWageringRegions()
        {
            await SignUpAsync();
            Assert.False(await WageringUtil.IsWagerOptionEnable(new CancellationTokenSource()));
        }

        [Fact]
        public async Task P10_WindAtTheCourseComesFromTheWeatherService()
        {
            _ = TestApp.ApiUrl;
            var weather = await Get<IWeatherService>().GetCurrentConditions(Coordinate.Create(39.4021, -74.5893));
            Assert.Equal((11.4f, 225f, 1017f), (weather.WindSpeed, weather.WindDirection, weather.SealevelPressure));
        }

        [Fact]
        public async Task P20_StatsSummarizeAFinishedEighteenHoleRound()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            var mine = manager.RoundGame.PlayerRound.PlayerRoundId;
            await manager.UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = mine, HoleNumber = h, Strokes = h % 3 + 3, Putts = 2 }).ToList()
            });
            await Get<IRoundScoringService>().EndPlayerRound(true);
            var stats = new CoursePlayStatsViewModel(View<ICoursePlayStatsViewManager>(out var screen), Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>(), Get<IPlayerRoundStatsService>(), RoundType.Standard_18_Holes);
            stats.Load();
            var items = (List<StatsItemBase>)(await screen.Shown(nameof(ICoursePlayStatsViewManager.OnRefresh)))[0];
            Assert.Contains(items, i => i is StatsItemChartRow { HasData: true });
        }
    }
}
