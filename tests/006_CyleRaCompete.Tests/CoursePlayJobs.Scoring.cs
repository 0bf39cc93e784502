using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;
using CyleRa.Compete.Features.CoursePlay.ViewModels;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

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
            // A scored hole moves the round to the next hole half a second later: that lands here, not in what follows.
            await Task.Delay(700);
        }

        /// <summary>
        /// Adds a golfer (else the guest Sam) to the golfer's group through the manage-golfers screen (P13's path).
        /// </summary>
        internal static async Task<(ManageRoundGolfersViewModel, RecentSocialInteractionProfileEntryBase)> AddGuestAsync(RecentSocialInteractionProfileEntryBase golfer = null)
        {
            await Get<IRoundGameManager>().LoadRoundDataIfNeededAsync(false, true);
            var golfers = new ManageRoundGolfersViewModel(View<IManageRoundGolfersViewManager>(out _));
            await golfers.Initialize();
            golfer ??= new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = new OffPlatformContact { FirstName = "Sam", LastName = "Guest" } };
            await golfers.AddGolfersAsync(golfers.PlayerRoundsByGroupId.Keys.First() ?? 0, new() { golfer });
            return (golfers, golfer);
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

        [Fact]
        public async Task P13_AddAGuestSetTheirHandicapThenRemoveThem()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var (golfers, guest) = await AddGuestAsync();
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            Assert.Equal(2, game.GolfOutingRound.PlayerRounds.Count);
            Assert.NotEqual(0, ((RecentSocialInteractionOffPlatformContactProfileEntry)guest).OffPlatformContact.OffPlatformContactId);

            var card = (await RoundScorecardProviderFactory.Create(game).GetRoundScorecard()).ScorecardsGroups.SelectMany(g => g.Scorecards).First(c => c.PlayerRoundDetail.PlayerCustomerId == null);
            var edit = new EditGolferDetailsViewModel(View<IEditGolferDetailsViewManager>(out _), true, true, card, null);
            await edit.SetHandicapAsync(12.4f);
            Assert.Equal(12.4f, (await Get<IPlayerRoundsService>().GetPlayerRoundDetailAsync(card.PlayerRoundDetail.PlayerRoundId)).PlayerRawHandicap);

            await golfers.RemoveGolferAsync(guest);
            Assert.Single((await Get<IRoundScoringService>().GetRoundGame(true)).GolfOutingRound.PlayerRounds);
        }

        [Fact]
        public async Task P11_RoundSettingsSwitchToMetricAndAutoScoringAndKeepThem()
        {
            await SignUpAsync();
            var settings = Get<IRoundSettingsService>();
            var vm = new RoundScoringSettingsViewModel(View<IRoundScoringSettingsViewManager>(out var screen), settings);
            vm.Initialize();
            await screen.Shown(nameof(IRoundScoringSettingsViewManager.UpdateUi));
            await screen.Idle();
            Assert.Equal(UnitOfMeasure.Imperial, settings.RoundSettings.Unit);
            var changed = new TaskCompletionSource();
            settings.RoundSettingsChanged += (s, e) => changed.TrySetResult();
            vm.RoundSettingItems[0].Items.OfType<UnitOfMeasureItem>().Single(i => i.Data == UnitOfMeasure.Metric).Click();
            await changed.Task.WaitAsync(TimeSpan.FromSeconds(10));
            changed = new TaskCompletionSource();
            vm.RoundSettingItems[1].Items[0].Click();
            await changed.Task.WaitAsync(TimeSpan.FromSeconds(10));
            await settings.LoadRoundSettings();
            Assert.Equal((UnitOfMeasure.Metric, true), (settings.RoundSettings.Unit, settings.RoundSettings.AutoScoringEnabled));
        }

        [Fact]
        public async Task P10_GreenDistancesShrinkAsTheGolferWalksUpTheHoleWithTheCoursesWind()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            var vm = new RoundScoringGpsViewModel(View<IRoundScoringGpsViewManager>(out var screen), manager, Get<IRoundSettingsService>(),
                Get<CyleRa.Compete.Services.Weather.Interfaces.IWeatherService>(), Get<IDeviceAltimeterManager>());
            try
            {
                // The device's barometer reads 1005 hPa at the course, whose weather has a sea-level pressure of 1017 hPa; the
                // screen comes up (and reads the barometer) once the hole's weather is in.
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_PRESSURE", "1005");
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", "39.4021");
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", "-74.5893");
                manager.SelectedHole = 2;
                manager.SelectedHole = 1;
                await screen.Shown(nameof(IRoundScoringGpsViewManager.OnGpsWeatherUpdated));
                vm.ViewActivated();
                var fromTee = int.Parse(vm.DistanceFrontText);
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", "39.40334");
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", "-74.58795");
                manager.LastUserLocation = await Get<IDeviceLocationManager>().RequestLocation();
                // The device stays at the new place while the distances are read, since the screen's own
                // location updates may land in between.
                Assert.InRange(int.Parse(vm.DistanceFrontText), fromTee / 2 - 30, fromTee / 2 + 10);
                Assert.Equal(225, vm.WindAngleDegrees);
                for (var i = 0; i < 250 && (vm.AltitudeValueText ?? CyleRa.Compete.Util.TextResource.ValuePlaceholder) == CyleRa.Compete.Util.TextResource.ValuePlaceholder; i++) await Task.Delay(20);
                Assert.Equal(vm.AltitudeUnitsText == CyleRa.Compete.Util.TextResource.Meters ? "100" : "109", vm.AltitudeValueText);
            }
            finally
            {
                vm.ViewDeactivated();
                vm.Dispose();
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", null);
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", null);
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_PRESSURE", null);
            }
        }

        [Fact]
        public async Task P12_AutoScoringCountsSwingsBetweenTeeAndGreenAsTheHoleScore()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var settings = Get<IRoundSettingsService>();
            await settings.LoadRoundSettings();
            settings.RoundSettings.AutoScoringEnabled = true;
            await settings.SaveRoundSettings();
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            var feature = manager.GetHoleFeature(1);
            var (tee, green) = (feature.TeeBox.GetCoordinate(), feature.GreenCenter.GetCoordinate());
            CyleRa.Compete.Library.Coordinate At(double f) => CyleRa.Compete.Library.Coordinate.Create(tee.Latitude + f * (green.Latitude - tee.Latitude), tee.Longitude + f * (green.Longitude - tee.Longitude));
            var data = Get<CyleRa.Compete.Device.Data.Interfaces.IDeviceDataService>();
            var still = new[] { 0.0, 0.0, 1.0, 0.0, 0.0, 0.0 };
            async Task WalkTo(CyleRa.Compete.Library.Coordinate c)
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", c.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", c.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
                for (var i = 0; i < 300 && !(data.LatestData?.Location is { } l && CyleRa.Compete.Library.Coordinate.GetDistance(l.Coordinate, c) < 2); i++) await DeviceJobs.ReplayAsync(new[] { still });
                await DeviceJobs.ReplayAsync(Enumerable.Repeat(still, 5));
            }
            var swing = DeviceJobs.Recorded("01-SwingData-FrontRightPocket-Driver.txt");

            var vm = new AutoScoringRoundScoringViewModel(View<ICompetitionRoundScoringViewManager>(out var screen), manager, Get<ICompeteRoundScoringService>(), settings,
                Get<DeviceHardwareCoordinator>(), data, Get<CyleRa.Compete.Services.AutoScoring.Agents.AutoScoringAgent>());
            try
            {
                vm.Initialize();
                await screen.Shown(nameof(IRoundScoringViewManager.OnRoundGameLoaded));
                vm.ViewActivated();
                await WalkTo(At(0));
                await DeviceJobs.ReplayAsync(swing.Concat(Enumerable.Repeat(swing[^1], 30)));
                await WalkTo(At(0.5));
                await DeviceJobs.ReplayAsync(swing.Concat(Enumerable.Repeat(swing[^1], 30)));
                await WalkTo(At(1));
                await WalkTo(At(1.6));
                for (var i = 0; i < 250 && (await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound.GetRoundHole(1)?.GrossStrokes == null; i++) await Task.Delay(20);
                Assert.Equal(2, (int?)(await Get<IRoundScoringService>().GetRoundGame(true)).PlayerRound.GetRoundHole(1)?.GrossStrokes);
                // The scored hole moves the round to the next hole half a second later: that lands here, not in the next test.
                await Task.Delay(700);
            }
            finally
            {
                vm.ViewDeactivated();
                vm.Dispose();
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", null);
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", null);
            }
        }
    }
}
