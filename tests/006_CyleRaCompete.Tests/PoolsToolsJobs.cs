using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Features.DeveloperMode;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Developer tools (H7): a golfer signs up through the app, then the view models past the developer-mode e-mail list
    /// are driven through screens that record what they are shown.
    /// </summary>
    public class PoolsToolsJobs
    {
        [Fact]
        public async Task H7_DeveloperToolsOpenThroughTheFeatureServiceKeepAToggleListTheRoundAndCrashOnRequest()
        {
            await SignUpAsync("dev");
            // Behind the developer-mode e-mail list (A9: a golfer not on it gets no Developer Mode item).
            using var tabs = new MainNavigationViewModel(View<IMainNavigationViewManager>(out var tabsScreen));
            tabs.Initialize();
            var tools = new DeveloperModeViewModel(View<IDeveloperModeViewManager>(out var screen), Get<IFeatureService>());
            tools.Initialize();
            Assert.Contains(FeatureItem.DeviceLogs, (List<FeatureItem>)(await screen.Shown(nameof(IDeveloperModeViewManager.SetFeatureItems)))[0]);
            tools.ActivateFeatureItem(FeatureItem.QAToggles);
            Assert.Equal(new object[] { FeatureItem.QAToggles }, await tabsScreen.Shown(nameof(IMainNavigationViewManager.ActivateFeature)));

            var toggles = new QATogglesViewModel(View<IQATogglesViewManager>(out screen));
            toggles.Initialize();
            var alertsOn = (bool)(await screen.Shown(nameof(IQATogglesViewManager.UpdateNotificationAlertToggle)))[0];
            await toggles.TogglePushNotificationAlertsAsync();
            toggles = new QATogglesViewModel(View<IQATogglesViewManager>(out screen));
            toggles.Initialize();
            Assert.Equal(new object[] { !alertsOn }, await screen.Shown(nameof(IQATogglesViewManager.UpdateNotificationAlertToggle)));

            await StartRoundAsync();
            var outingId = (await Get<IRoundScoringService>().GetRoundGame(false)).GolfOuting.GolfOutingId.ToString();
            var logs = new DeviceLogsViewModel(View<IDeviceLogsViewManager>(out screen));
            logs.Initialize();
            var items = (IList<DeviceLogItemBase>)(await screen.Shown(nameof(IDeviceLogsViewManager.RefreshItems)))[0];
            var outing = items.Single(i => i.Title == "Outing ID");
            Assert.Equal(outingId, outing.Details);
            outing.OnClick();
            Assert.Equal(new object[] { outingId }, await screen.Shown(nameof(IDeviceLogsViewManager.CopyToClipboard)));

            var alerts = new AlertScreen { Pick = "Back" };
            AlertUtil.Presenter = alerts;
            new SimulatedCrashViewModel(View<ISimulatedCrashViewManager>(out screen)).Initialize();
            await screen.Shown(nameof(ISimulatedCrashViewManager.NavigateBack));
            var crash = Assert.Single(alerts.Shown).Actions.Single(a => a.Title == "Kill it");
            Assert.Equal("Simulated Crash", Assert.Throws<Exception>(crash.Invoke).Message);
        }
    }
}
