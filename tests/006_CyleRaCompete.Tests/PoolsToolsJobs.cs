using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Services.Pools;
using Constants = CyleRa.Compete.Services.WKWs.Constants;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Compete.WebView.Interfaces;
using CyleRa.Compete.WebView.Managers;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Pools (H2): a golfer signs up through the app, then the view models past the wagering region gate are driven
    /// through screens that record what they are shown (the developer tools, H7, are a screen job in CyleRa.Compete.Droid.Tests).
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
    }
}
