using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Features.DeveloperMode;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using Constants = CyleRa.Compete.Services.WKWs.Constants;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Compete.WebView.Interfaces;
using CyleRa.Compete.WebView.Managers;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Pools (H2) and developer tools (H7): a golfer signs up through the app, then the view models past the wagering
    /// region gate and the developer-mode e-mail list are driven through screens that record what they are shown.
    /// </summary>
    public class PoolsToolsJobs
    {
        private static PoolsLoginViewModel Landing(out Screen screen) =>
            new PoolsLoginViewModel(View<IPoolsLoginViewManager>(out screen), Get<IAuthenticationService>(), Get<IWKWPoolsService>());

        /// <summary>
        /// Runs <paramref name="open"/> (a tap that starts the program's pools flow) and waits until the flow is done.
        /// </summary>
        private static async Task Flow(Action open)
        {
            var flow = Get<PoolsFlowViewModel>();
            var done = new TaskCompletionSource();
            EventHandler finished = (sender, args) => done.TrySetResult();
            flow.LoadingComplete += finished;
            try
            {
                open();
                await done.Task.WaitAsync(TimeSpan.FromSeconds(15));
            }
            finally
            {
                flow.LoadingComplete -= finished;
            }
        }

        /// <summary>
        /// The page the app handed to the system browser, as the device stand-in logged it in <paramref name="log"/>.
        /// </summary>
        private static string Opened(string log) => Assert.Single(File.ReadLines(log), l => l.StartsWith("browser: "));

        [Fact]
        public async Task H2_PoolsSignInThroughB2CLinksTheAccountAndOpensThePoolsSignedIn()
        {
            await SignUpAsync("poe");
            // The wagering region check stays in force: this device is outside the wagering regions.
            Assert.False(await WageringUtil.IsWagerOptionEnable(new CancellationTokenSource()));
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", log);
            try
            {
                var landing = Landing(out var screen);
                Assert.False(landing.SkipTermsAgreement);
                landing.Load();
                Assert.Equal(new object[] { false }, await screen.Shown(nameof(IPoolsLoginViewManager.UpdateUi)));
                landing.CacheTermsAgreement();

                // The pools page goes to the B2C sign-in page: the web view closes and the app signs in itself.
                var web = new WebViewManager(View<IWebView>(out _));
                using var page = new MELRONIXWebViewViewModel(View<IWKWWebViewViewManager>(out var pageScreen), web) { InterceptSignIn = true };
                pageScreen.Answer = (name, args) =>
                {
                    if (name == nameof(IWKWWebViewViewManager.CloseWebView)) ((Action)args[0])();
                    return null;
                };
                await Flow(() => web.DidStartNavigation(null, Constants.WebSignInUrl + "/oauth2/v2.0/authorize"));
                Assert.Matches($"^browser: SystemPreferred {MELRONIXPoolsConstants.MELRONIXMagicUrl}\\?token=[0-9a-f]{{32}}$", Opened(log));
                Assert.True(await PoolsFlowHelper.HasConnectedAccount());

                landing = Landing(out screen);
                Assert.True(landing.SkipTermsAgreement);
                landing.Load();
                Assert.Equal(new object[] { true }, await screen.Shown(nameof(IPoolsLoginViewManager.UpdateUi)));

                // Disconnected in the connected accounts, the account shows unlinked again.
                new ConnectedAccountsViewModel(View<IConnectedAccountsViewManager>(out var accounts), Get<IWKWPoolsService>()).DisconnectMELRONIXAccount();
                await accounts.Shown(nameof(IConnectedAccountsViewManager.LoadItems));
                landing = Landing(out screen);
                landing.Load();
                Assert.Equal(new object[] { false }, await screen.Shown(nameof(IPoolsLoginViewManager.UpdateUi)));
                Assert.False(await PoolsFlowHelper.HasConnectedAccount());
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", null);
            }
        }

        [Fact]
        public async Task H2_SignedOutOfTheAppTheLandingAsksToLogInAndAPoolsSignInCannotLink()
        {
            await SignUpAsync("pia");
            await Get<IAuthenticationService>().InvalidateAuthenticationAsync();
            var landing = Landing(out var screen);
            landing.Load();
            await screen.Shown(nameof(IPoolsLoginViewManager.ShowLoginView));
            Assert.False(screen.Got(nameof(IPoolsLoginViewManager.UpdateUi)));

            var alerts = new AlertScreen { Pick = TextResource.DialogActionContinue };
            AlertUtil.Presenter = alerts;
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", log);
            try
            {
                await Flow(landing.ShowLoginView);
                Assert.Equal($"browser: SystemPreferred {MELRONIXPoolsConstants.MELRONIXLoginUrl}", Opened(log));
                Assert.Single(alerts.Shown, a => a.Title == TextResource.PoolsErrorAccountLinkingFailedTitle);
                // The B2C session of the failed link is signed out again.
                Assert.Null(await Get<IWKWAuthenticationService>().GetAccountAsync());
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", null);
            }
        }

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
