using System.Reflection;
using System.Text.Json;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.CoursePlay.Debugging;
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.DataRecording.ViewModels;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.DeepLinking.ViewModels;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRaApi;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Device, deep-link and weather jobs (D1-D6, D8): sensor data arrives through the head's device managers as the
    /// platform delivers it, screens record what their view models show them.
    /// </summary>
    public class DeviceJobs
    {
        /// <summary>
        /// The platform's motion callback: the manager raises MovementUpdated and tells its listener, as on a device with
        /// motion sensors (the host running the tests has none).
        /// </summary>
        internal static MovementData Move(IDeviceMovementManager manager, double[] v)
        {
            var sample = new MovementData { Acceleration = new Acceleration { X = v[0], Y = v[1], Z = v[2] }, Rotation = new Rotation { X = v[3], Y = v[4], Z = v[5] } };
            (manager.GetType().GetField(nameof(manager.MovementUpdated), BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(manager) as EventHandler<MovementData>)?.Invoke(manager, sample);
            manager.Listener?.MovementUpdated(manager, sample);
            return sample;
        }

        /// <summary>
        /// Feeds each sample and waits until the data service has framed it, so every sample reaches the frames once or more.
        /// </summary>
        internal static async Task ReplayAsync(IEnumerable<double[]> samples)
        {
            var service = Get<IDeviceDataService>();
            var movement = Get<IDeviceMovementManager>();
            foreach (var v in samples)
            {
                var framed = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                MovementData sample = null;
                EventHandler<DeviceData> onData = (s, d) => { if (d.Movement != null && d.Movement == sample) framed.TrySetResult(); };
                service.DataUpdated += onData;
                sample = Move(movement, v);
                await framed.Task.WaitAsync(TimeSpan.FromSeconds(10));
                service.DataUpdated -= onData;
            }
        }

        /// <summary>
        /// The rows of a recorded series shipped with 006 (its template files: dimensions, series count, length, rows).
        /// </summary>
        internal static List<double[]> Recorded(string file)
        {
            var assembly = typeof(GolfSwingDetector).Assembly;
            using var reader = new StreamReader(assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(n => n.EndsWith(file))));
            return reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries).Skip(3)
                .Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToList();
        }

        /// <summary>
        /// Runs <paramref name="job"/> with the data service streaming at the course-play rate, as a round does.
        /// </summary>
        private static async Task WithDataStreamingAsync(Func<Task> job)
        {
            _ = TestApp.ApiUrl;
            await Get<IDeviceLocationManager>().RequestAuthorization();
            var service = Get<IDeviceDataService>();
            Get<DeviceHardwareCoordinator>().SetUsageLevel(HardwareUsageType.CoursePlay);
            service.StartUpdatingData();
            try
            {
                await job();
            }
            finally
            {
                service.StopUpdatingData();
                Get<DeviceHardwareCoordinator>().SetUsageLevel(HardwareUsageType.Default);
            }
        }

        [Fact]
        public async Task D1_LocationAndMovementCombineIntoDeviceFrames()
        {
            await WithDataStreamingAsync(async () =>
            {
                var service = Get<IDeviceDataService>();
                var combined = new TaskCompletionSource<DeviceData>();
                EventHandler<DeviceData> onData = (s, d) => { if (d.Location != null && d.AccelerationX == 0.25) combined.TrySetResult(d); };
                service.DataUpdated += onData;
                Assert.Equal(0.05, Get<IDeviceMovementManager>().UpdateInterval);
                Move(Get<IDeviceMovementManager>(), new[] { 0.25, -0.5, 1.0, 0.1, 0.2, 0.3 });
                var frame = await combined.Task.WaitAsync(TimeSpan.FromSeconds(10));
                service.DataUpdated -= onData;

                Assert.Equal(40.7128, frame.Latitude, 4);
                Assert.Equal(-74.006, frame.Longitude, 4);
                Assert.Equal(0.3, frame.RotationZ);
                Assert.Contains(frame, service.Data);
            });
        }

        [Fact]
        public async Task D2_ReplayedSwingIsDetectedAndStillSeriesIsNot()
        {
            await WithDataStreamingAsync(async () =>
            {
                var detector = Get<GolfSwingDetector>();
                var detections = 0;
                EventHandler onSwing = (s, e) => Interlocked.Increment(ref detections);
                detector.Detected += onSwing;
                detector.StartMonitoringActivity();
                try
                {
                    await ReplayAsync(Enumerable.Range(0, 90).Select(i => new[] { 0.0, 0.0, 1.0, 0.0, 0.0, 0.0 }));
                    Assert.Equal(0, detections);

                    var swing = Recorded("01-SwingData-FrontRightPocket-Driver.txt");
                    await ReplayAsync(swing.Concat(Enumerable.Repeat(swing[^1], 30)));
                    Assert.Equal(1, detections);
                    Assert.Equal((int)SwingTemplate.Driver, detector.ContinuousDTW.CurrentPredictedTemplate.Id);
                }
                finally
                {
                    detector.StopMonitoringActivity();
                    detector.Detected -= onSwing;
                }
            });
        }

        [Fact]
        public void D2_DoubleTapIsDetectedAndRestingIsNot()
        {
            _ = TestApp.ApiUrl;
            var movement = Get<IDeviceMovementManager>();
            using var detector = Get<DeviceDoubleTapDetector>();
            var taps = 0;
            detector.Detected += (s, e) => taps++;

            foreach (var _ in Enumerable.Range(0, 60))
            {
                Move(movement, new[] { 0.0, 0.0, 1.0, 0, 0, 0 });
            }
            Assert.Equal(0, taps);

            foreach (var g in Recorded("DoubleTapAccelerationData.txt").Select(r => r[0]))
            {
                Move(movement, new[] { 0.0, 0.0, g, 0, 0, 0 });
            }
            Assert.Equal(1, taps);
        }

        [Fact]
        public async Task D3_RecordListAndUploadASwingRecording()
        {
            await SignUpAsync("rec");
            var owner = (await Get<IAuthenticationService>().GetUserProfileAsync(false)).Guid;
            var recorder = new DataRecordingViewModel(View<IDataRecordingViewManager>(out var recording), Get<IDeviceDataService>(), Get<IDataRecordsService>(), Get<IDeviceMovementManager>(), Get<DeviceDoubleTapDetector>());
            recorder.Initialize();
            recorder.ViewActivated();
            recorder.ToggleRecording();
            Assert.Equal("Stop Recording", recorder.RecordingActionText);
            await ReplayAsync(Recorded("05-SwingData-FrontRightPocket-Chip.txt").Take(10));
            recorder.ToggleRecording();
            recorder.SaveRecording("Chip at 7", SwingTemplate.Chip, DeviceType.Phone, DevicePosition.FrontRightPocket);
            var created = (DataRecord)(await recording.Shown(nameof(IDataRecordingViewManager.OnDataRecordCreated)))[0];
            Assert.True(recording.Got(nameof(IDataRecordingViewManager.OnDataUpdated)));
            var samples = created.Data.Count;
            Assert.InRange(samples, 10, 1000);

            var list = new SavedDataRecordsViewModel(View<ISavedDataRecordsViewManager>(out var listed), Get<IDataRecordsService>());
            list.RefreshDataRecords();
            await listed.Shown(nameof(ISavedDataRecordsViewManager.OnDataRecordsLoaded));
            list.SelectDataRecord(list.DataRecords.IndexOf(created));
            var picked = (DataRecord)(await listed.Shown(nameof(ISavedDataRecordsViewManager.OnDataRecordSelected)))[0];
            Assert.Equal("Chip at 7", picked.Name);

            // A new recording clears the live samples; the saved one keeps its own.
            recorder.ToggleRecording();
            recorder.ViewDeactivated();
            Assert.Equal(samples, picked.Data.Count);

            var detail = new SavedDataRecordDetailViewModel(View<ISavedDataRecordDetailViewManager>(out var shown), picked, Get<IDataRecordsService>(), Get<IDataRecordUploader>());
            detail.UploadDataRecord();
            await shown.Shown(nameof(ISavedDataRecordDetailViewManager.OnDataRecordUploadSuccess));
            Assert.True(picked.Uploaded);
            var sent = DataRecordingEndpoints.Events.Last();
            Assert.Equal("swing", sent.GetProperty("eventType").GetString());
            Assert.Equal(owner, sent.GetProperty("customerId").GetString());
            Assert.Equal((int)SwingTemplate.Chip, sent.GetProperty("parameters").GetProperty("SwingTemplate").GetInt32());
            Assert.Equal(samples, sent.GetProperty("parameters").GetProperty("SensorData").GetArrayLength());
        }

        [Fact]
        public async Task D4_SaveAGpsLogThenListOpenAndDeleteIt()
        {
            _ = TestApp.ApiUrl;
            var marker = "fix " + Guid.NewGuid().ToString("N");
            GpsConsole.Shared.LogService = Get<ILogService>();
            GpsConsole.Shared.Clear();
            GpsConsole.Shared.Write("GPS", marker);
            var saved = new TaskCompletionSource();
            GpsConsole.Shared.SaveLog(() => saved.TrySetResult());
            await saved.Task.WaitAsync(TimeSpan.FromSeconds(10));

            var vm = new GpsLogReaderViewModel(View<IGpsLogReaderViewManager>(out var screen), Get<ILogService>());
            vm.LoadView();
            var newest = ((IList<LogItem>)(await screen.Shown(nameof(IGpsLogReaderViewManager.OnLogItems)))[0]).MaxBy(i => i.Name);
            newest.Click();
            var opened = await screen.Shown(nameof(IGpsLogReaderViewManager.OnLogOpened));
            Assert.Equal(newest.Name, opened[0]);
            Assert.Contains("[GPS] " + marker, (string)opened[1]);

            var alerts = new AlertScreen { Pick = "Delete" };
            AlertUtil.Presenter = alerts;
            newest.Delete();
            var path = Path.Combine(GpsLogService.LogFolderPath, newest.Name);
            for (var i = 0; i < 250 && (await Get<ILogService>().GetLogs()).Contains(path); i++) await Task.Delay(20);
            Assert.DoesNotContain(path, await Get<ILogService>().GetLogs());
            Assert.StartsWith("Delete `", Assert.Single(alerts.Shown).Title);
        }

        [Fact]
        public async Task D5_CurrentLocationAndItsPlace()
        {
            _ = TestApp.ApiUrl;
            await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            var here = await LocationManagerUtil.GetCurrentLocationAsync(GeolocationAccuracy.Best, new CancellationTokenSource());
            Assert.Equal(40.7128, here.Latitude, 4);
            Assert.Equal("US", (await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource())).CountryCode);
            Assert.Null(await LocationManagerUtil.GetReverseGeocodingAsync(0, -30));
        }

        [Fact]
        public async Task D5_MockLocationCountsAsNoLocation()
        {
            _ = TestApp.ApiUrl;
            await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_MOCK_LOCATION", "true");
            try
            {
                Assert.Null(await LocationManagerUtil.GetCurrentLocationAsync(GeolocationAccuracy.Best, new CancellationTokenSource()));
                Assert.Null(await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_MOCK_LOCATION", null);
            }
        }

        [Fact]
        public async Task D6_DeepLinksOpenTheirScreens()
        {
            _ = TestApp.ApiUrl;
            using var vm = new DeepLinkViewModel(View<IDeepLinkViewManager>(out var screen), Get<IDeepLinkService>(), View<IMainNavigationViewManager>(out var tabs));

            Assert.True(DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetCompetitionLeaderboard("fall24")));
            Assert.Equal("fall24", (await screen.Shown(nameof(IDeepLinkViewManager.ShowCompetitionLeaderboard)))[0]);

            Assert.True(Get<IDeepLinkService>().TryOpenDeepLink("compete://compete.fairway.example/outing/12/join-round/34", out var join));
            Assert.Equal(new object[] { 12, 34 }, await screen.Shown(nameof(IDeepLinkViewManager.JoinRound)));

            Assert.True(DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetInvitesTabUrl()));
            Assert.Equal(FeatureItem.Invites, (await tabs.Shown(nameof(IMainNavigationViewManager.SelectFeatureItem)))[0]);
            Assert.True(screen.Got(nameof(IDeepLinkViewManager.VerifyTopViewPreviousFeatureActivation)));
        }

        [Fact]
        public void D6_ForeignHostsAndMalformedIdsAreRefused()
        {
            _ = TestApp.ApiUrl;
            var links = Get<IDeepLinkService>();
            Assert.False(links.TryOpenDeepLink("https://compete.elsewhere.example/competitions/FALL24", out _));
            Assert.False(links.TryOpenDeepLink("https://compete.fairway.example/outing/twelve/join-round/34", out _));
            Assert.False(links.TryOpenDeepLink("/competitions/FALL24", out _));
        }

        [Fact]
        public async Task D8_CurrentWeatherAtACourse()
        {
            _ = TestApp.ApiUrl;
            var weather = await Get<IWeatherService>().GetCurrentConditions(Coordinate.Create(43.0731, -89.3601));
            Assert.Equal(58.8f, weather.Temperature);
            Assert.Equal(74f, weather.Humidity);
            Assert.Equal(14.9f, weather.WindSpeed);
            Assert.Equal(310f, weather.WindDirection);
            Assert.Equal(1011f, weather.SealevelPressure);
        }
    }
}
