using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// Enters a gross score for the golfer's own round through the hole-by-hole golfer list (P8's path).
        /// </summary>
        private static async Task EnterScoreAsync(int hole, int strokes, int? putts = null)
        {
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            manager.SelectedHole = hole;
            var golfers = new RoundScoringGolfersViewModel(View<IRoundScoringGolfersViewManager>(out var list), manager, Get<IBitmapPhotoRepository>());
            await golfers.RefreshData();
            golfers.GolferScoreItems[0].Click();
            var change = (HoleScoreChange)(await list.Shown(nameof(IRoundScoringGolfersViewManager.ShowScoreUpdateView)))[0];
            var input = new RoundScoringInputViewModel(View<IRoundScoringInputViewManager>(out var keypad));
            keypad.Answer = (name, args) => name == "get_ScoreChangeContext" ? change : null;
            input.Initialize();
            input.SetStrokes(strokes);
            input.SetPutts(putts);
            list.Calls.Clear();
            golfers.UpdateScore(ScoreUpdateRequest.Create(change));
            await list.Shown(nameof(IRoundScoringGolfersViewManager.OnPlayerScoresUpdated));
            golfers.Dispose();
        }

        [Fact]
        public async Task P7_HoleByHoleShowsParDistanceAndMovesBetweenHoles()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var vm = new RoundScoringViewModel(View<IRoundScoringViewManager>(out var screen), Get<IRoundGameManager>(), Get<ICompeteRoundScoringService>(), Get<IRoundSettingsService>(), Get<DeviceHardwareCoordinator>());
            vm.Initialize();
            await screen.Shown(nameof(IRoundScoringViewManager.OnRoundGameLoaded));
            vm.SelectHole(1);
            vm.SelectNextHole();
            await screen.Shown(nameof(IRoundScoringViewManager.OnSelectedHoleChanged));
            Assert.Equal(2, vm.CurrentHole);
            await screen.Shown(nameof(IRoundScoringViewManager.OnGpsStatsUpdated));
            for (var i = 0; i < 100 && vm.HoleParText != "5"; i++) await Task.Delay(20);
            Assert.Equal(("5", "540"), (vm.HoleParText, vm.DistanceText));
            vm.SelectHole(18);
            Assert.Null(vm.NextHoleText);
            Assert.False(vm.FinishRoundHidden);
            vm.FinishRound();
            await screen.Shown(nameof(IRoundScoringViewManager.ShowRoundScorecard));
            vm.Dispose();
        }

        [Fact]
        public async Task P8_EnterHoleScoreSavesStrokesAndPuttsOnTheBackend()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await EnterScoreAsync(1, 5, 9);
            var round = (await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound;
            var hole = round.GetRoundHole(1);
            Assert.Equal((5, (byte?)4), (hole.GrossStrokes, hole.Putts));
        }

        [Fact]
        public async Task P9_ScorecardTotalsAndQuickInputScores()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await EnterScoreAsync(1, 5);
            await EnterScoreAsync(10, 3);
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            var card = new RoundScorecardQuickInputViewModel(View<IRoundScorecardQuickInputViewManager>(out var screen), Get<IRoundScoringService>(), Get<ICompeteRoundScoringCache>(), Get<ICustomerProfileService>());
            screen.Answer = (name, args) => name switch
            {
                "get_ScorecardProvider" => RoundScorecardProviderFactory.Create(game),
                "get_RoundGameManager" => Get<IRoundGameManager>(),
                "HasNotificationPermissionAsync" => Task.FromResult(true),
                _ => null
            };
            await card.InitializeAsync();
            var mine = card.RoundScorecard.ScorecardsGroups[0].Scorecards[0];
            Assert.Equal((5, 3, 8), (mine.GrossScoreOut, mine.GrossScoreIn, mine.GrossScoreTotal));

            var hole2 = card.ScoresMatrix.Select(e => e.Value).OfType<ScorecardScoreItem>().First(i => i.HoleNumber == 2);
            hole2.Click();
            var keypad = (HoleScoreChangedHandler)(await screen.Shown(nameof(IRoundScorecardQuickInputViewManager.ShowQuickScoreInputView)))[1];
            keypad(6, false);
            card.ToggleQuickScoreMode();
            for (var i = 0; i < 250 && (await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound.GetRoundHole(2)?.GrossStrokes != 6; i++) await Task.Delay(20);
            Assert.Equal(6, (await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound.GetRoundHole(2).GrossStrokes);
        }
    }
}
