using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;
using CyleRa.Compete.Features.IntroScreen.ViewModels;
using CyleRa.Compete.Features.ReviewApp;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Services.IntroScreen;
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
    /// Settings and tools jobs (H1-H7): a golfer signs up through the app, then each job's view model is driven through
    /// a screen that records what it is shown, against the backend stand-in.
    /// </summary>
    public class SettingsToolsJobs
    {
        /// <summary>
        /// Runs <paramref name="action"/> as the platform's UI thread would, with a synchronization context.
        /// </summary>
        private static void OnUiThread(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// The platform's notification permission request, answering with an error (the user's device refused).
        /// </summary>
        private sealed class RefusingIntroService : IAppIntroScreenService
        {
            public int Requests;
            public bool IsFirstInstall => true;
            public void SetFirstInstall() { }
            public void RequestNotificationPermissions(Action callBack, Action<Exception> onError)
            {
                Requests++;
                onError(new InvalidOperationException("notifications refused"));
            }
        }

        [Fact]
        public async Task H4_IntroPermissionScreensAskAndMoveOnEvenWhenRefused()
        {
            await SignUpAsync("ivo");
            var gps = new AppIntroScreenGpsViewModel(View<IAppIntroScreenViewManager>(out var screen));
            OnUiThread(gps.RequestPermissions);
            await screen.Shown(nameof(IAppIntroScreenViewManager.NavigateToNextScreen));
            Assert.Equal(AuthorizationStatus.Authorized, Get<IDeviceLocationManager>().AuthorizationStatus);

            // Location refused: onboarding still moves on.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", "Denied");
            try
            {
                gps = new AppIntroScreenGpsViewModel(View<IAppIntroScreenViewManager>(out screen));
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

            var intro = new RefusingIntroService();
            var notifications = new AppIntroScreenNotificationsViewModel(View<IAppIntroScreenViewManager>(out screen), intro);
            OnUiThread(notifications.RequestPermissions);
            await screen.Shown(nameof(IAppIntroScreenViewManager.NavigateToNextScreen));
            Assert.Equal(1, intro.Requests);
        }

        [Fact]
        public async Task H5_SettingsListTheRegionsLegalLinksAndAccountRowsOnlyWhenSignedIn()
        {
            await SignUpAsync("sol");
            var vm = new GeneralSettingsViewModel(View<IGeneralSettingsViewManager>(out var screen), Get<IAuthenticationService>());
            vm.Initialize();
            var items = ((IList<ViewItem>)(await screen.Shown(nameof(IGeneralSettingsViewManager.LoadItems)))[0]).Cast<SettingListItem>().ToList();
            var titles = items.Select(i => i.TitleText).ToList();
            Assert.Contains(TextResource.PrivacyPolicy, titles);
            Assert.Contains(TextResource.TermsOfUse, titles);
            Assert.Contains(TextResource.ConnectedAccounts, titles);
            // The California notice is for the US only; elsewhere Ad Choices are listed.
            var inUs = Get<IPrivacyService>().IsInUs();
            Assert.Equal(inUs, titles.Contains(TextResource.CANotice));
            Assert.Equal(!inUs, titles.Contains(TextResource.AdChoices));

            items.First(i => i.TitleText == TextResource.PrivacyPolicy).Click();
            Assert.Equal(new object[] { TextResource.PrivacyPolicy, TextResource.PrivacyPolicyUrl }, await screen.Shown(nameof(IGeneralSettingsViewManager.OpenUrl)));
            items.First(i => i.TitleText == TextResource.ConnectedAccounts).Click();
            await screen.Shown(nameof(IGeneralSettingsViewManager.ShowConnectedAccounts));

            await Get<IAuthenticationService>().InvalidateAuthenticationAsync();
            vm = new GeneralSettingsViewModel(View<IGeneralSettingsViewManager>(out screen), Get<IAuthenticationService>());
            vm.Initialize();
            titles = ((IList<ViewItem>)(await screen.Shown(nameof(IGeneralSettingsViewManager.LoadItems)))[0]).Cast<SettingListItem>().Select(i => i.TitleText).ToList();
            Assert.Contains(TextResource.PrivacyPolicy, titles);
            Assert.DoesNotContain(TextResource.ConnectedAccounts, titles);
        }

        [Fact]
        public async Task H6_RateTheAppOncePerPlaceAndSendFeedback()
        {
            await SignUpAsync("rae");
            var reviews = Get<IReviewAppService>();
            // Once shown for a place, the prompt is not shown there again.
            var place = ReviewAppAction.CompetitionScoreSubmission;
            await reviews.TryToShowReviewAppAsync(place);
            Assert.False(await reviews.CanShowReviewAppAsync(place));
            Assert.True(await reviews.IsAppReviewed());

            var vm = new ReviewAppViewModel(View<IReviewAppViewManager>(out var screen), reviews);
            vm.ShowSendFeedback();
            await screen.Shown(nameof(IReviewAppViewManager.ShowSendFeedback));
            await vm.SendFeedbackEmailAsync("The scorecard is great.");
            await screen.Shown(nameof(IReviewAppViewManager.ShowFeedbackSuccessView));
            Assert.False((bool)screen.Calls.Last(c => c.Name == "IsBusy").Args[0]);
        }

        [Fact]
        public async Task H1_LinkAHandicapSeeItsHomeAndUnlinkItInConnectedAccounts()
        {
            var email = await SignUpAsync("han");
            // The linking region check stays in force: this device is outside its regions.
            Assert.False(await LinkedHandicapUtil.IsLinkedHandicapEnabled());
            AlertUtil.Presenter = new AlertScreen { Pick = TextResource.LinkHandicapDialogAccept };
            var link = new LinkHandicapInitViewModel(View<ILinkHandicapInitViewManager>(out var screen));
            link.Initialize();
            link.LinkYourHandicapIndexButtonClick("7654321", email);
            await screen.Shown(nameof(ILinkHandicapInitViewManager.ShowConfirmation));

            var home = new LinkedHandicapHomeViewModel(View<ILinkedHandicapHomeViewManager>(out screen));
            home.Initialize();
            var shown = await screen.Shown(nameof(ILinkedHandicapHomeViewManager.ReloadUI));
            Assert.Equal("7654321", ((AccessGolfer)shown[0]).GolferId);
            Assert.Equal("Han", ((GolferDetail)shown[1]).FirstName);
            Assert.NotNull(shown[3]);

            // Linked outside the regions, the account still shows (switched on) so it can be unlinked.
            var accounts = new ConnectedAccountsViewModel(View<IConnectedAccountsViewManager>(out screen), Get<IWKWPoolsService>());
            accounts.Initialize();
            var usga = Assert.Single((List<ConnectedAccountsItem>)(await screen.Shown(nameof(IConnectedAccountsViewManager.LoadItems)))[0]);
            Assert.Equal(ConnectedAccountsType.USGA, usga.AccountsType);
            Assert.True(usga.InitialSwitchState);
            var switched = new List<bool>();
            usga.SetToggleSwitchAction(switched.Add);
            AlertUtil.Presenter = new AlertScreen { Pick = TextResource.LinkedASccountsConfirmAndUnlink };
            usga.SwitchAction(false);
            Assert.IsType<NoAccountsItem>(Assert.Single((List<ConnectedAccountsItem>)(await screen.Shown(nameof(IConnectedAccountsViewManager.LoadItems), skip: 1))[0]));
            Assert.Equal(new[] { true, false }, switched);
            Assert.Null(await LinkedHandicapUtil.GetCustomerAccessGolferAsync());
        }
    }
}
