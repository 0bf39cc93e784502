/*
 * Tests settings-area rules against the running program. Each test signs a new golfer up with
 * SignUpAsync, builds a view model over a recording proxy from View, drives it, and waits with
 * Screen.Shown for the call that proves the rule. SignUpAsync installs a fresh alert presenter, so
 * a test that needs its own presenter must set AlertUtil.Presenter after signing up. A test that
 * changes process-wide state, such as the location environment variable, restores it in finally so
 * later tests start from allowed location.
 */
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;
using CyleRa.Compete.Features.IntroScreen.ViewModels;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Services.Pools;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Compete.Services.ReviewApp;
using CyleRa.Compete.Settings.Models;
using CyleRa.Compete.Settings.ViewManagers;
using CyleRa.Compete.Settings.ViewModels;
using CyleRa.Compete.Util;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// The rules of the settings jobs (H1, H2, H4-H6) the screen tests do not take: a golfer signs up through the app, then
    /// the view model is driven through a screen that records what it is shown, against the backend stand-in.
    /// </summary>
    public class SettingsToolsJobs
    {
        /// <summary>
        /// Runs <paramref name="action"/> as the platform's UI thread would, with a synchronization context.
        /// </summary>
        private static void OnUiThread(Action action)
        {
            // A plain SynchronizationContext posts continuations to the thread pool, so code that
            // needs Current to be non-null finds one without this thread having to pump messages.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so that even a throwing action leaves the test thread's
                // context as it was.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public async Task H4_RefusedLocationStillMovesTheIntroOn()
        {
            await SignUpAsync("ivo");
            // Going by the assertion below, this makes the location permission request come back
            // Denied; it is process-wide, hence cleared in finally.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", "Denied");
            try
            {
                var gps = new AppIntroScreenGpsViewModel(View<IAppIntroScreenViewManager>(out var screen));
                // RequestPermissions runs with a context set, then Shown polls every 20 ms for up
                // to 30 seconds for the navigation, throwing with every recorded call and alert if
                // it never comes.
                OnUiThread(gps.RequestPermissions);
                await screen.Shown(nameof(IAppIntroScreenViewManager.NavigateToNextScreen));
                Assert.Equal(AuthorizationStatus.Denied, Get<IDeviceLocationManager>().AuthorizationStatus);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", null);
                // The golfer allows location again, for the jobs that follow.
                await Get<IDeviceLocationManager>().RequestAuthorization();
            }
        }

        [Fact]
        public async Task H5_SignedOutTheSettingsListOnlyTheLegalLinks()
        {
            await SignUpAsync("sol");
            // Signing out after the sign-up is the state the settings list is checked in.
            await Get<IAuthenticationService>().InvalidateAuthenticationAsync();
            var vm = new GeneralSettingsViewModel(View<IGeneralSettingsViewManager>(out var screen), Get<IAuthenticationService>());
            vm.Initialize();
            // The first LoadItems argument is the item list; Cast throws if any row is not a
            // SettingListItem, so every row must be one.
            var titles = ((IList<ViewItem>)(await screen.Shown(nameof(IGeneralSettingsViewManager.LoadItems)))[0]).Cast<SettingListItem>().Select(i => i.TitleText).ToList();
            Assert.Contains(TextResource.PrivacyPolicy, titles);
            Assert.DoesNotContain(TextResource.PrivacySettings, titles);
            Assert.DoesNotContain(TextResource.ConnectedAccounts, titles);
        }

        [Fact]
        public async Task H6_TheRatePromptShowsOncePerPlace()
        {
            await SignUpAsync("rae");
            var reviews = Get<IReviewAppService>();
            // Once shown for a place, the prompt is not shown there again.
            var place = ReviewAppAction.CompetitionScoreSubmission;
            await reviews.TryToShowReviewAppAsync(place);
            Assert.False(await reviews.CanShowReviewAppAsync(place));
            // Showing the prompt also marks the app as reviewed.
            Assert.True(await reviews.IsAppReviewed());
        }

        [Fact]
        public async Task H1_OutsideTheRegionsALinkedHandicapStillShowsSwitchedOnToBeUnlinked()
        {
            var email = await SignUpAsync("han");
            // The linking region check stays in force: this device is outside its regions.
            Assert.False(await LinkedHandicapUtil.IsLinkedHandicapEnabled());
            // Set after SignUpAsync, which installs its own presenter; this one runs the action
            // titled LinkHandicapDialogAccept, so the link dialog is accepted rather than answered
            // with its first action.
            AlertUtil.Presenter = new AlertScreen { Pick = TextResource.LinkHandicapDialogAccept };
            var link = new LinkHandicapInitViewModel(View<ILinkHandicapInitViewManager>(out var screen));
            link.Initialize();
            link.LinkYourHandicapIndexButtonClick("7654321", email);
            await screen.Shown(nameof(ILinkHandicapInitViewManager.ShowConfirmation));

            // Reusing screen points it at the new proxy, so the LoadItems wait below sees only the
            // accounts view's calls.
            var accounts = new ConnectedAccountsViewModel(View<IConnectedAccountsViewManager>(out screen), Get<IWKWPoolsService>());
            accounts.Initialize();
            // Assert.Single requires exactly one connected account, and the lines below require it
            // to be USGA with its switch starting on even though linking is off here.
            var usga = Assert.Single((List<ConnectedAccountsItem>)(await screen.Shown(nameof(IConnectedAccountsViewManager.LoadItems)))[0]);
            Assert.Equal(ConnectedAccountsType.USGA, usga.AccountsType);
            Assert.True(usga.InitialSwitchState);
        }

        [Fact]
        public async Task H2_ASignInCheckFailingWhileThePoolsLandingLoadsIsReportedAndClearsTheBusyState()
        {
            await SignUpAsync("pia");
            var alerts = new AlertScreen();
            AlertUtil.Presenter = alerts;
            // The sign-in check fails, as it can offline.
            var auth = View<IAuthenticationService>(out var failing);
            // Only IsAuthenticated is scripted, as a faulted task; every other member gets the
            // proxy's defaults: true for bool, completed tasks, and default results.
            failing.Answer = (name, _) => name == nameof(IAuthenticationService.IsAuthenticated) ? Task.FromException<bool>(new HttpRequestException("No connection.")) : null;
            var vm = new PoolsLoginViewModel(View<IPoolsLoginViewManager>(out var screen), auth, Get<IWKWPoolsService>());

            vm.Load();
            // Matching IsBusy(false) proves the busy state is cleared despite the failure.
            await screen.Shown("IsBusy", a => a[0] is false);
            // The error is shown once the busy state is cleared.
            for (var i = 0; i < 100 && alerts.Shown.IsEmpty; i++) await Task.Delay(20);
            // The loop above allows about two seconds (100 × 20 ms) for the alert; Assert.Single
            // then also rejects a second alert for the same failure.
            Assert.Equal("No connection.", Assert.Single(alerts.Shown).Message);
        }
    }
}
