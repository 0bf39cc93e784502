using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.ViewModel.Notification;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Notifications.Model;
using Cylera.Social.Model;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Features.Account.ViewModels;
using CyleRa.Compete.Features.Friends.ViewModels;
using CyleRa.Compete.Features.Social.Util;
using CyleRa.Compete.Social.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Features.GolfIDAuth;
using CyleRa.Compete.Features.Profile;
using CyleRa.Compete.Features.Social.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Notifications.ViewModels;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.ActivityFeed.Client;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.PrivacySettings;
using IFriendRequestService = Cylera.Social.Services.IFriendRequestService;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Account and social jobs (A8, A9, S2, S4, S8, S11, S12, S13, S14): golfers sign up through the app, then each job's view
    /// model is driven through a screen that records what it is shown, against the backend stand-in.
    /// </summary>
    public class AccountSocialJobs
    {
        private const string Password = "Secret123";

        private static IAuthenticationService Auth => Locator.Get<IAuthenticationService>();

        /// <summary>
        /// Starts the program and signs a fresh golfer up (and so in) through the app; returns the e-mail.
        /// </summary>
        private static async Task<string> SignUpAsync(string first)
        {
            _ = TestApp.ApiUrl;
            var email = $"{first.ToLowerInvariant()}.{Guid.NewGuid():N}@example.com";
            await Auth.CreateUserAsync(email, Password, new UserProfile { FirstName = first, LastName = "Golfer", Address = new UserProfileAddress { City = "Austin", StateProvinceCode = "TX", Country = "US" } }, null);
            Assert.True(await Auth.IsAuthenticated());
            return email;
        }

        private static async Task SignInAsync(string email)
        {
            await Auth.AuthenticateUserAsync(email, Password, null);
            Assert.Equal(email, (await Auth.GetUserProfileAsync()).EmailAddress);
        }

        private static async Task<long> MyProfileIdAsync() => (await Locator.Get<ISocialProfileService>().GetSocialProfile(false)).ProfileId;

        /// <summary>
        /// Signs Kim and Lee up; Lee asks Kim to be friends and Kim accepts, through the app's friends service. Kim stays signed in; Lee's e-mail.
        /// </summary>
        private static async Task<string> FriendsAsync()
        {
            var kim = await SignUpAsync("Kim");
            var kimId = (await Auth.GetUserProfileAsync()).Guid;
            var lee = await SignUpAsync("Lee");
            await Locator.Get<ICustomerFriendsService>().AcceptOrSendFriendRequestAsync(kimId);
            var leeId = (await Auth.GetUserProfileAsync()).Guid;
            await SignInAsync(kim);
            await Locator.Get<ICustomerFriendsService>().AcceptPendingFriendRequestAsync(leeId);
            return lee;
        }

        [Fact]
        public async Task A8_EmailFirstSignUpThenLogInRefusingAWrongPassword()
        {
            _ = TestApp.ApiUrl;
            await Auth.InvalidateAuthenticationAsync();
            var email = $"new.{Guid.NewGuid():N}@example.com";
            var vm = new GolfIDAuthViewModel(View<IGolfIDAuthViewManager>(out var screen));
            var done = new TaskCompletionSource();
            vm.Initialize(() => done.TrySetResult());

            vm.ValidateEmail("not-an-email");
            Assert.False(vm.HasValidEmail);
            vm.ValidateEmail(email);
            vm.ContinueBtnClick(email, null, null, null, false);
            await screen.Shown(nameof(IGolfIDAuthViewManager.UpdateUI), a => (string)a[0] == TextResource.CreateAccountHeader);
            vm.ValidateFirstName("Nia");
            vm.ValidateLastName("Stone");
            vm.ValidatePassword("short");
            Assert.False(vm.HasValidPassword);
            vm.ValidatePassword(Password);
            vm.ContinueBtnClick(email, Password, "Nia", "Stone", false);
            await done.Task.WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal("Nia", (await Auth.GetUserProfileAsync(true)).FirstName);
            await screen.Shown(nameof(IGolfIDAuthViewManager.UpdateMarketingCloudID));

            // Signed out, the same e-mail leads to the password form; a wrong password is refused.
            await Auth.InvalidateAuthenticationAsync();
            vm = new GolfIDAuthViewModel(View<IGolfIDAuthViewManager>(out screen));
            done = new TaskCompletionSource();
            vm.Initialize(() => done.TrySetResult());
            vm.ValidateEmail(email);
            vm.ContinueBtnClick(email, null, null, null, false);
            await screen.Shown(nameof(IGolfIDAuthViewManager.UpdateUI), a => (string)a[0] == TextResource.EnterPasswordHeader);
            vm.ContinueBtnClick(email, "Wrong1234", null, null, false);
            await screen.Shown(nameof(IGolfIDAuthViewManager.ShowLoginError), a => (string)a[0] == TextResource.LoginErrorMsg);
            Assert.False(await Auth.IsAuthenticated());
            await Task.Delay(700);
            vm.ContinueBtnClick(email, Password, null, null, false);
            await done.Task.WaitAsync(TimeSpan.FromSeconds(20));
            Assert.True(await Auth.IsAuthenticated());
        }

        [Fact]
        public async Task A9_MoreMenuShowsTheAccountWithoutDeveloperModeAndLogsOut()
        {
            await SignUpAsync("Mo");
            var view = View<IMoreMenuViewManager>(out var screen);
            using var vm = new MoreMenuViewModel(view, Auth, Locator.Get<IFeatureService>());
            vm.Initialize();
            await screen.Shown(nameof(IMoreMenuViewManager.UpdateUi));
            await screen.Shown("IsBusy", a => !(bool)a[0]);
            Assert.Equal("Mo", vm.TitleText);
            Assert.Equal("Log Out", vm.LogInOrOutActionText);
            var items = (IList<FeatureItem>)screen.Values["FeatureItems"];
            Assert.Contains(FeatureItem.MyCompetitions, items);
            // The developer-mode e-mail list is empty: a normal user gets no developer item, nor (outside a linking region) the handicap one.
            Assert.DoesNotContain(FeatureItem.DeveloperMode, items);
            Assert.DoesNotContain(FeatureItem.MyHandicapIndex, items);

            vm.PerformAccountAction();
            await screen.Shown(nameof(IMoreMenuViewManager.ShowAccountView));
            screen.Calls.Clear();
            vm.PerformLogInOrOutAction();
            await screen.Shown(nameof(IMoreMenuViewManager.UpdateUi), _ => vm.TitleText == "Guest");
            Assert.False(await Auth.IsAuthenticated());
            Assert.True(vm.CreateAccountActionVisible);
            vm.PerformCreateAccountAction();
            await screen.Shown(nameof(IMoreMenuViewManager.ShowLoginView));
        }

        [Fact]
        public async Task S2_SuggestedFriendsAddDismissAndOpenAProfile()
        {
            await SignUpAsync("Ada");
            var ada = (await Auth.GetUserProfileAsync()).Guid;
            await SignUpAsync("Ben");
            var ben = (await Auth.GetUserProfileAsync()).Guid;
            var bensProfile = await MyProfileIdAsync();
            await SignUpAsync("Cal");
            var view = View<ISuggestedFriendViewManager>(out var screen);
            var vm = new SuggestedFriendsViewModel(view, Auth, Locator.Get<ICustomerFriendsService>(), Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>());

            await vm.LoadAsync();
            var list = (List<SuggestedFriend>)(await screen.Shown(nameof(ISuggestedFriendViewManager.SuggestedFriendsResponse)))[0];
            var adaItem = list.Single(s => s.CustomerId == Guid.Parse(ada));
            var benItem = list.Single(s => s.CustomerId == Guid.Parse(ben));
            Assert.Equal("Austin, TX", adaItem.Address);

            benItem.ShowPublicProfileAction();
            Assert.Equal(bensProfile, (long)(await screen.Shown(nameof(ISuggestedFriendViewManager.ShowPublicProfile)))[0]);
            adaItem.SendFriendRequestAction();
            await screen.Shown(nameof(ISuggestedFriendViewManager.DeleteItemFromSuggestedFriendsList), a => (Guid?)a[0] == Guid.Parse(ada));
            benItem.RemoveSuggestedFriendAction();
            await screen.Shown(nameof(ISuggestedFriendViewManager.DeleteItemFromSuggestedFriendsList), a => (Guid?)a[0] == Guid.Parse(ben));

            // Neither comes back; Ada has the request.
            screen.Calls.Clear();
            await vm.LoadAsync();
            list = (List<SuggestedFriend>)(await screen.Shown(nameof(ISuggestedFriendViewManager.SuggestedFriendsResponse)))[0];
            Assert.DoesNotContain(list, s => s.CustomerId == Guid.Parse(ada) || s.CustomerId == Guid.Parse(ben));
            var cal = (await Auth.GetUserProfileAsync()).EmailAddress;
            await SignInAsync((await Locator.Get<ICustomerProfileService>().GetCustomerProfileAsync(ada)).EmailAddress);
            var received = await Locator.Get<ICustomerFriendsService>().GetFriendRequestsAsync(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus.Pending, 1, 10);
            Assert.Equal(cal, received.Items.Single().SenderCustomerProfile.EmailAddress);
        }

        [Fact]
        public async Task S4_PublicProfileCardSendsAndCancelsAFriendRequestAndTheTabShowsTheProfile()
        {
            await SignUpAsync("Dee");
            var dee = await MyProfileIdAsync();
            await SignUpAsync("Eli");
            var card = View<ICompetePublicProfileCardViewManager>(out var screen);
            screen.Values["ProfileId"] = dee;
            var vm = new CompetePublicProfileCardViewModel(card, Auth, Locator.Get<ISocialProfileService>(), Locator.Get<IFriendRequestService>());
            vm.Initilize();
            vm.Load();
            var shown = await screen.Shown(nameof(ICompetePublicProfileCardViewManager.UpdateProfileData));
            Assert.Equal("Dee", ((SocialProfile)shown[0]).FirstName);
            Assert.False((bool)shown[1]);

            vm.SendFriendRequest();
            await screen.Shown(nameof(ICompetePublicProfileCardViewManager.UpdateToolbarData), a => (bool)a[0]);
            screen.Calls.Clear();
            vm.Load();
            Assert.True((bool)(await screen.Shown(nameof(ICompetePublicProfileCardViewManager.UpdateProfileData)))[1]);
            vm.CancelFriendRequest();
            await screen.Shown(nameof(ICompetePublicProfileCardViewManager.UpdateToolbarData), a => !(bool)a[0]);
            for (var end = DateTime.UtcNow.AddSeconds(10); await Locator.Get<IFriendRequestService>().GetPendingFriendRequest(dee) != null && DateTime.UtcNow < end;)
            {
                await Task.Delay(50);
            }
            Assert.Null(await Locator.Get<IFriendRequestService>().GetPendingFriendRequest(dee));
            vm.Invalidate();

            var tab = View<ICompetePublicProfileTabViewManager>(out var tabScreen);
            tabScreen.Values["ProfileId"] = dee;
            new CompetePublicProfileTabViewModel(tab, Locator.Get<IPlayerRoundsService>(), Locator.Get<IPlayerRoundStatsService>(), Locator.Get<ISocialProfileService>()).Load();
            Assert.Equal("Golfer", ((SocialProfile)(await tabScreen.Shown(nameof(ICompetePublicProfileTabViewManager.LoadData)))[0]).LastName);
        }

        private sealed class PrivacyScreen : IPrivacySettingsViewManager, IPrivacySettingServiceProvider
        {
            public readonly System.Threading.Channels.Channel<IList<PrivacySetting>> Fetched = System.Threading.Channels.Channel.CreateUnbounded<IList<PrivacySetting>>();
            public IAuthenticationService AuthenticationService => Auth;
            public ISocialUserProfileApiProvider SocialProfileProvider => Locator.Get<ISocialUserProfileApiProvider>();
            public ISocialPrivacySettingsApiProvider SocialPrivacySettingsApiProvider => Locator.Get<ISocialPrivacySettingsApiProvider>();
            public void InvokeActionOnMainThread(Action action) => action();
            public void IsBusy(object sender, bool isBusy) { }
            public void OnSettingsFetched(IList<PrivacySetting> settingsList) => Fetched.Writer.TryWrite(settingsList);
            public void OnSettingsFailed() => Fetched.Writer.TryWrite(null);
            public void OnError(Exception ex) => Fetched.Writer.TryWrite(null);
            public void OnSettingsUpdated(int settingId, int dataValue, string settingString, string valueDescription) { }
            public void OnSettingRowSelected(PrivacySetting settingSelected) { }
            public void OnPrivacyPolicyTapped() { }
            public async Task<IList<PrivacySetting>> NextAsync() => await Fetched.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));
        }

        [Fact]
        public async Task S8_PrivacySettingsShowInCompeteOrderAndAChangeIsKept()
        {
            await SignUpAsync("Fay");
            var screen = new PrivacyScreen();
            var vm = new CompetePrivacySettingsViewModel(screen, screen);
            vm.LoadView();
            var settings = await screen.NextAsync();
            Assert.NotNull(settings);
            // Settings outside Compete's sequence come first, then 7, 6, 3, 8, 2, 13, 5 in that order.
            var ordered = new[] { 7, 6, 3, 8, 2, 13, 5 };
            Assert.Equal(ordered, settings.Select(s => s.SettingId).Where(ordered.Contains));
            Assert.Equal(ordered, settings.Skip(settings.Count - ordered.Length).Select(s => s.SettingId));

            var allowRequests = settings.Single(s => s.SettingId == (int)PrivacySettingsEnum.AllowFriendRequests);
            Assert.Equal((int)PrivacySettingsOptionsEnum.On, allowRequests.UserSelectedValue);
            vm.UpdatePrivacySettingsTest(allowRequests.SettingId, (int)PrivacySettingsOptionsEnum.Off);
            settings = await screen.NextAsync();
            Assert.Equal((int)PrivacySettingsOptionsEnum.Off, settings.Single(s => s.SettingId == allowRequests.SettingId).UserSelectedValue);

            // The backend now refuses friend requests to this golfer.
            var fay = await MyProfileIdAsync();
            await SignUpAsync("Gus");
            var sent = await Locator.Get<ISocialFriendshipApiProvider>().SendFriendRequestAsync(new FriendRequestCreate { Type = FriendRequestCreateTypeEnum.ProfileId, InviteeInfo = fay.ToString(), InviterProfileId = await MyProfileIdAsync() });
            Assert.False(sent.Success);
        }

        [Fact]
        public async Task S11_NotificationCentreShowsOpensAndDeletesAFriendRequestNotice()
        {
            var hal = await SignUpAsync("Hal");
            var halProfile = await MyProfileIdAsync();
            await SignUpAsync("Ivy");
            var requests = Locator.Get<IFriendRequestService>();
            var sent = new TaskCompletionSource();
            EventHandler<FriendRequest> onSent = (_, _) => sent.TrySetResult();
            requests.FriendRequestResponse += onSent;
            requests.SendFriendRequestByProfileId(halProfile);
            await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));
            requests.FriendRequestResponse -= onSent;
            await SignInAsync(hal);

            var view = View<INotificationViewManager>(out var screen);
            var vm = new CompeteNotificationViewModel(view, Locator.Get<INotificationService>(), Locator.Get<INotificationGeneralProvider>());
            await vm.LoadAsync();
            var shown = await screen.Shown(nameof(INotificationViewManager.ShowNotifications));
            var notice = Assert.Single((IList<CustomerNotificationResponse>)shown[0]);
            Assert.Contains("Ivy Golfer sent you a friend request", notice.DefaultDescription);
            Assert.False((bool)shown[2]);

            await vm.SelectNotificationAsync(notice);
            Assert.Same(notice, (await screen.Shown(nameof(INotificationViewManager.OpenNotification)))[0]);
            var feed = await Locator.Get<INotificationService>().GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = 15 });
            Assert.True(feed.Single().IsRead && feed.Single().IsSeen);
            await vm.DeleteNotificationAsync(notice);
            Assert.Empty(await Locator.Get<INotificationService>().GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = 15 }));
        }

        [Fact]
        public async Task S13_OwnProfileCardAndTabLoadForTheSignedInGolferOnly()
        {
            _ = TestApp.ApiUrl;
            await Auth.InvalidateAuthenticationAsync();
            var card = View<ICompetePersonalProfileCardViewManager>(out var screen);
            var vm = new CompetePersonalProfileCardViewModel(card, Auth, Locator.Get<ISocialProfileService>());
            vm.Load();
            await screen.Shown(nameof(ICompetePersonalProfileCardViewManager.ShowMoreMenuOption));

            await SignUpAsync("Jo");
            vm.Load();
            var shown = await screen.Shown(nameof(ICompetePersonalProfileCardViewManager.UpdateProfileData));
            Assert.Equal("Jo", ((UserProfile)shown[0]).FirstName);
            Assert.Equal(await MyProfileIdAsync(), ((SocialProfile)shown[1]).ProfileId);
            // Handicap linking is off outside its regions: no H.I. label.
            Assert.Equal(string.Empty, shown[2]);
            Assert.False(vm.ShowHandicap);

            var tab = View<ICompetePersonalProfileTabViewManager>(out var tabScreen);
            new CompetePersonalProfileTabViewModel(tab, Locator.Get<IPlayerRoundsService>(), Locator.Get<IPlayerRoundStatsService>()).Load();
            var scoring = await tabScreen.Shown(nameof(ICompetePersonalProfileTabViewManager.LoadScoringData));
            Assert.NotNull(scoring[0]);
            Assert.Empty((System.Collections.IEnumerable)scoring[1]);
        }

        [Fact]
        public async Task S12_ActivityFeedShowsTheFriendshipMadeInTheAppAndForgetsADeletedItem()
        {
            var lee = await FriendsAsync();
            var kimProfile = await MyProfileIdAsync();
            await SignInAsync(lee);

            var vm = new PersonalActivityFeedViewModel(View<IPersonalActivityFeedViewManager>(out var screen), Auth, Locator.Get<ISocialProfileService>(),
                Locator.Get<IActivityFeedService>(), Locator.Get<IBitmapPhotoRepository>());
            vm.GetActivityFeed();
            await screen.Shown(nameof(IPersonalActivityFeedViewManager.OnActivityFeedUpdated));
            Assert.Equal(new[] { "Kim Golfer accepted your friend request.", "You sent a friend request to Kim Golfer." }, vm.Items.Select(i => i.BodyText));
            Assert.False(vm.HasMoreItemsToLoad);
            vm.Items[0].OnClick();
            Assert.Contains(kimProfile.ToString(), (string)(await screen.Shown(nameof(IPersonalActivityFeedViewManager.OnOpenDestination)))[0]);

            screen.Calls.Clear();
            vm.RemoveActivityFeedItem(vm.Items[0]);
            await screen.Shown(nameof(IPersonalActivityFeedViewManager.OnActivityFeedUpdated));
            screen.Calls.Clear();
            vm.ReloadActivityFeed();
            await screen.Shown(nameof(IPersonalActivityFeedViewManager.OnActivityFeedUpdated));
            Assert.Equal("Friend Request Sent", Assert.Single(vm.Items).TitleText);

            // Signed out, the feed asks for sign-in.
            await Auth.InvalidateAuthenticationAsync();
            vm.ReloadActivityFeed();
            await screen.Shown(nameof(IPersonalActivityFeedViewManager.OnNotAuthenticated));
        }
    
        [Fact]
        public async Task S14_WithoutContactsPermissionThePickerOffersTheAppSettings()
        {
            await SignUpAsync("Quin");
            var alerts = new CoursePlayJobs.AlertScreen { Pick = "Open App Settings" };
            AlertUtil.Presenter = alerts;
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_CONTACTSREAD", "Denied");
            try
            {
                var vm = new GroupFriendListViewModel(View<IBaseFriendListViewManager>(out _)) { AutoFillForm = View<IAutoFillFromContact>(out var form) };
                // The form's own contacts check says no, so the device's permission decides.
                form.Yes = false;
                vm.Initialize();
                vm.PromptForContact();
                await form.Shown(nameof(IAutoFillFromContact.OpenAppSettings));
                Assert.Equal("Contact Permission Error", Assert.Single(alerts.Shown).Title);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_CONTACTSREAD", null);
            }
        }
    }
}
