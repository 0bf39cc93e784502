using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Notifications.Model.Enums;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using CyleRa.Social.ViewModels.FriendSuggestions;
using CyleRa.Social.ViewModels.Notifications;
using CyleRa.Social.ViewModels.PrivacySettings;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.SearchFriend;
using CyleRaApi;
using Golfer = SocialWiring.Golfer;

public class SocialJobTests
{
    // The screens of 028, as far as the view models reach them.
    private sealed class SearchScreen : Screen, ISearchGnFriendViewManager, ISearchGnFriendServiceProvider, IFriendSuggestionsViewManager, IFriendSuggestionsServiceProvider
    {
        private readonly Golfer golfer;
        public IList<SearchItem> Items;
        public SearchScreen(Golfer golfer) => this.golfer = golfer;
        public ISocialSearchFriendService SocialSearchFriendService => golfer.Search;
        public IFriendRequestService FriendRequestService => golfer.Friends;
        public IAuthenticationService AuthenticationService => golfer.Auth;
        public IBitmapPhotoRepository BitmapPhotoRepository => golfer.Photos;
        public void OnSearchCleared() => Show("cleared");
        public void OnSearchQueryResponse(string query, IList<SearchItem> items, bool append) => Show(Rows(Items = items));
        public void OnResult(IList<SearchItem> list, bool loadingMore) => Show(Rows(Items = list));
        public void OnItemSelected(ProfileDetails profileSummary) => Show("open " + profileSummary.ProfileId);
        private static string Rows(IList<SearchItem> items) => string.Join("; ", items.Select(i => $"{i.FullName} {i.Type}"));
    }

    private sealed class ProfileScreen : Screen, IPublicUserProfileActionViewManager, ISocialGeneralProviderService, ISocialProfileEditViewManager, IUserProfilePhotoEditViewManager, ICustomerProfileEditViewManager
    {
        public void OnNotAuthenticated() => Show("not signed in");
        public new void IsBusy(object sender, bool isBusy) => Show(isBusy ? "busy" : "idle");
        public void OnSocialProfileReceived(SocialProfile socialProfile) => Show($"profile {socialProfile.FirstName} {socialProfile.Relationship?.Type}");
        public void OnSocialProfileIsCurrentUser() => Show("own profile");
        public void OnShowFriendListView() => Show("friends");
        public void OnShowScorecardsView() => Show("scorecards");
        public void OnShowReservationHistoryView() => Show("reservations");
        public void OnShowPersonalProfileView() => Show("edit own");
        public void OnSocialProfileRelationshipChanged() => Show("relationship changed");
        public Task<bool> IsSubscriptionActiveAsync(SocialProfile socialProfile, bool isCurrentUser) => Task.FromResult(false);
        public void OnSocialProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors) => Show("invalid " + string.Join(",", errors));
        public void OnSocialProfileUpdateFailed(string message, IList<UserProfileField> errors) => Show("not saved");
        public void OnSocialProfileUpdateSuccess() => Show("saved");
        public void OnProfilePhotoUploadProgress(int uploadPercent) { }
        public void OnProfilePhotoUploaded(string photoFilename) => Show("photo " + photoFilename);
        public void OnProfilePhotoDeleted(bool deletionSuccesful) => Show("photo deleted " + deletionSuccesful);
        public void OnProfilePhotoOperationError(Exception error) => Show("photo error " + error.Message);
        public void OnCustomerProfileReceived(UserProfile userProfile) => Show($"account {userProfile.FirstName} {userProfile.Address?.City}");
        public bool ValidHandicap() => true;
        public void OnCustomerProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors) => Show("invalid " + string.Join(",", errors));
        public void OnCustomerProfileUpdateFailed(string message, IList<UserProfileField> errors) => Show("not saved");
        public void OnCustomerProfileUpdateSuccess() => Show("saved");
    }

    private sealed class NotificationsScreen : Screen, INotificationItemsViewManager, INotificationsServiceProvider
    {
        private readonly Golfer golfer;
        public List<NotificationItem> Items;
        public NotificationsScreen(Golfer golfer) => this.golfer = golfer;
        public IFriendRequestService FriendRequestService => golfer.Friends;
        public IInvitePlayService InvitePlayService => golfer.Invites;
        public IAuthenticationService AuthenticationService => golfer.Auth;
        public IBitmapPhotoRepository BitmapPhotoRepository => golfer.Photos;
        public void OnNotificationResult(List<NotificationItem> list, bool loadingMore) => Show(string.Join("; ", (Items = list).Select(Describe)));
        public void OnFriendRequestAccepted(string message, bool error) => Show((error ? "failed " : "answered ") + message);
        public void OnAcceptInviteToPay(int facilityId, int primaryReservationId) => Show("pay");
        public void ShowAcceptedInvitePopUp(ReservationInviteDetail inviteDetail) => Show("accepted invite " + inviteDetail.InviteId);
        public void ShowCourseDetails(int facilityId, string facilityName) => Show("course");
        public void ShowProfile(long profileId) => Show("open " + profileId);
        public void ShowLogin() => Show("login");
        public void OnFindFriendsClicked() => Show("find friends");
        public void OnApiErrorMessage(string message) => Show("error: " + message);
        public void OnErrorMessage(string message) => Show("error: " + message);
        public void OnUserNotAuthenticatedError(Action showLoginAction, string title, string subTitle, string btn) => Show("login needed");
        public void ShowReservationDetails(long reservationId, bool isSplitPayment) => Show("reservation " + reservationId);
        private static string Describe(NotificationItem item) => item switch
        {
            FriendRequestNotificationItem f => "request from " + f.FullName,
            InvitePlayNotificationItem i => "invite from " + i.InviterName,
            FriendRequestEmptyItem => "no requests",
            HeaderNotificationItem h => h.Title,
            _ => item.GetType().Name
        };
    }

    private sealed class FriendsScreen : Screen, IFriendsViewManager, IFriendsServiceProvider, IFriendsStatusIncludeViewManager, IFriendsStatusIncludeServiceProvider
    {
        private readonly Golfer golfer;
        public IList<FriendItem> Items;
        public FriendsScreen(Golfer golfer, long reservationId, int selectionMax) { this.golfer = golfer; ReservationId = reservationId; SelectionMaxCount = selectionMax; }
        public IFriendRequestService FriendRequestService => golfer.Friends;
        public IInvitePlayService InvitePlayService => golfer.Invites;
        public ISocialProfileService SocialProfileService => golfer.Profiles;
        public IBitmapPhotoRepository BitmapPhotoRepository => golfer.Photos;
        public long? FriendProfileId => null;
        public long ReservationId { get; }
        public int SelectionMaxCount { get; }
        public bool IsSplitPayment => false;
        public int ResultsPerPage => 20;
        public bool IsViewVisible => true;
        public int MaxInvitesCount => 3;
        public int InviteBeforeHours => 20;
        public bool IsAllowedToShowAutoPopUp => false;
        public void IsBusySpinner(bool isBusy) { }
        public void IsBusyFullscreen(bool isBusy) { }
        public void OnResult(IList<FriendItem> list, bool loadingMore, string btnText) => Show("friends " + string.Join("; ", (Items = list).Select(f => $"{f.FullName} {f.InviteStatus}")));
        public void OnResult() => Show("status");
        public void RefreshSelectedItems() { }
        public void UpdateCheckedItemStatus(int index) => Show("checked " + index);
        public void OnSelectedItemsFull() => Show("full");
        public void SetSaveBtnVisibility(bool visible) { }
        public void SetSaveBtnEnable(bool enabled) { }
        public void SetToobarVisibility(bool visible) { }
        public void ShowErrorCantSelect(string message) => Show("error: " + message);
        public void ShowItemDetails(FriendDetailPopUp item) { }
        public void ShowProfile(ProfileDetails profile) { }
        public void ShowSuccessMessage(string message) => Show("sent");
        public void OnErrorAlertMessage(string message) => Show("error: " + message);
        public void OnErrorMessage(string message) => Show("error: " + message);
        public void OnUserNotAuthenticatedError() => Show("login needed");
        public void ShowFindFriends() { }
        public void ShowHowItWorks() { }
        public void ShowWriteReview(long courseId, long reviewId) { }
        public void ViewOrModifyInvites(bool isSplitPayment, long reservationId, bool isUserInteracting) { }
    }

    private sealed class PrivacyScreen : Screen, IPrivacySettingsViewManager, IPrivacySettingServiceProvider
    {
        private readonly Golfer golfer;
        public PrivacyScreen(Golfer golfer) => this.golfer = golfer;
        public IAuthenticationService AuthenticationService => golfer.Auth;
        public ISocialUserProfileApiProvider SocialProfileProvider => golfer.ProfileApi;
        public ISocialPrivacySettingsApiProvider SocialPrivacySettingsApiProvider => golfer.PrivacyApi;
        public void OnSettingsFetched(IList<PrivacySetting> settingsList) => Show(string.Join("; ", settingsList.Select(s => $"{s.Description}={s.UserSelectedValue}")));
        public void OnSettingsFailed() => Show("failed");
        public void OnError(Exception ex) => Show("error: " + ex.Message);
        public void OnSettingsUpdated(int settingId, int dataValue, string settingString, string valueDescription) => Show($"picked {settingId}={dataValue}");
        public void OnSettingRowSelected(PrivacySetting settingSelected) => Show("row " + settingSelected.SettingId);
        public void OnPrivacyPolicyTapped() => Show("policy");
    }

    private static PublicProfileActionViewModel PublicProfile(Golfer golfer, ProfileScreen screen)
    {
        var vm = new PublicProfileActionViewModel(screen, golfer.Auth, golfer.Profiles, golfer.Friends, screen);
        vm.Initialize();
        return vm;
    }

    private static async Task BefriendAsync(Golfer from, Golfer to)
    {
        var sent = new TaskCompletionSource<FriendRequest>();
        from.Friends.FriendRequestResponse += (_, r) => sent.TrySetResult(r);
        from.Friends.SendFriendRequestByProfileId(to.ProfileId);
        await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));
        var accepted = new TaskCompletionSource<FriendRequest>();
        to.Friends.FriendRequestResponse += (_, r) => accepted.TrySetResult(r);
        to.Friends.AcceptFriendRequest((await to.Friends.GetPendingFriendRequestAsync(1, 10)).Items.Single().FriendRequestId);
        Assert.Equal(FriendRequestStatus.Accepted, (await accepted.Task.WaitAsync(TimeSpan.FromSeconds(20))).Status);
    }

    [Fact]
    public async Task S1_SearchFindsGolfersAndForgetsTheUserAfterLogOut()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        await app.GolferAsync("Bob", "Ray");
        var screen = new SearchScreen(ann);
        using var vm = new SearchGnFriendViewModel(screen, screen);
        vm.Initialize();

        vm.PerformSearch("lee");
        Assert.Equal("Ann Lee Details", await screen.NextAsync());
        vm.PerformSearch("ray");
        Assert.Equal("Bob Ray FriendRequest", await screen.NextAsync());

        var sent = new TaskCompletionSource();
        ann.Friends.FriendRequestResponse += (_, _) => sent.TrySetResult();
        vm.SendFriendRequest(screen.Items[0].ProfileDetails.ProfileId);
        await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));
        vm.PerformSearch("ray", useCache: false);
        Assert.Equal("Bob Ray InvitePending", await screen.NextAsync());

        // Logged out, the own row is a stranger's like any other.
        await ann.Auth.InvalidateAuthenticationAsync();
        vm.InvalidateCache();
        vm.PerformSearch("lee");
        Assert.Equal("Ann Lee FriendRequest", await screen.NextAsync());
    }

    [Fact]
    public async Task S2_SuggestionsListStrangersAndDropDismissedOnes()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        await app.GolferAsync("Cy", "Oak");
        var screen = new SearchScreen(ann);
        using var vm = new FriendSuggestionsViewModel(screen, screen);
        vm.Initialize();

        vm.LoadFriendSuggestions();
        Assert.Equal("Bob Ray FriendRequest; Cy Oak FriendRequest", await screen.NextAsync());

        var deleted = new TaskCompletionSource();
        ann.Friends.DeleteFriendSuggestionsResponse += (_, _) => deleted.TrySetResult();
        vm.DeleteSuggestedFriend(bob.ProfileId);
        await deleted.Task.WaitAsync(TimeSpan.FromSeconds(20));
        vm.LoadFriendSuggestions();
        Assert.Equal("Cy Oak FriendRequest", await screen.NextAsync());
    }

    [Fact]
    public async Task S3_FriendRequestSentAcceptedAndFriendRemoved()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        var annScreen = new ProfileScreen();
        var annView = PublicProfile(ann, annScreen);
        annView.GetProfile(bob.ProfileId);
        Assert.Equal("profile Bob None", await annScreen.NextAsync("profile"));
        await annScreen.NextAsync("idle");

        annView.SendFriendRequest();
        Assert.Equal("relationship changed", await annScreen.NextAsync("relationship"));
        Assert.False(annView.ProfileActionEnabled);

        var bobScreen = new ProfileScreen();
        var bobView = PublicProfile(bob, bobScreen);
        bobView.GetProfile(ann.ProfileId);
        Assert.Equal("profile Ann PendingIncoming", await bobScreen.NextAsync("profile"));
        await bobScreen.NextAsync("idle");
        bobView.AcceptFriendRequest();
        Assert.Equal("profile Ann Friend", await bobScreen.NextAsync("profile"));
        Assert.Equal(1, (await ann.Profiles.GetSocialProfileById(bob.ProfileId)).FriendCount);
        await bobScreen.NextAsync("idle");

        bobView.RemoveFriend();
        Assert.Equal("relationship changed", await bobScreen.NextAsync("relationship"));
        Assert.Equal(ProfileRelationshipType.None, (await ann.Profiles.GetSocialProfileById(bob.ProfileId)).Relationship.Type);
    }

    [Fact]
    public async Task S4_PublicProfileShowsTheGolferAndKnowsTheOwnOne()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        var screen = new ProfileScreen();
        var vm = PublicProfile(ann, screen);

        vm.GetProfile(bob.ProfileId);
        await screen.NextAsync("idle");
        Assert.Equal(("Bob Ray", false, "Send Request"), (vm.Name, vm.IsCurrentUser, vm.ProfileActionText));

        vm.GetProfile();
        Assert.Equal("own profile", await screen.NextAsync("own"));
    }

    [Fact]
    public async Task S5_AccountProfileEditSavesTheNewCity()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var screen = new ProfileScreen();
        var vm = new CustomerProfileEditViewModel(screen, new CustomerProfileValidationService(ann.Auth, ann.Obscenity), validateAddressAndCity: false);
        vm.Initialize();
        Assert.StartsWith("account Ann", await screen.NextAsync("account"));
        await screen.NextAsync("idle");

        vm.Profile.Address = new UserProfileAddress { Line1 = "1 Main St", City = "Austin", Country = "US", StateProvinceCode = "TX", PostalCode = "78701" };
        vm.UpdateProfile();
        Assert.Equal("saved", await screen.NextAsync("saved"));
        Assert.Equal("Austin", (await ann.Auth.GetUserProfileAsync(true)).Address.City);
    }

    [Fact]
    public async Task S6_GolfProfileRefusesAListedWordInTheBiography()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var screen = new ProfileScreen();
        var vm = new SocialProfileEditViewModel(screen, ann.Auth, ann.Profiles, new SocialProfileValidationService(ann.Obscenity));
        vm.Initialize();
        await screen.NextAsync("idle");

        vm.Profile.Biography = "What the HECK is a bogey";
        vm.UpdateProfile();
        Assert.Equal("invalid Biography", await screen.NextAsync("invalid"));
        await screen.NextAsync("idle");

        vm.Profile.Biography = "Checks every putt";
        vm.Profile.AverageScore = 88;
        vm.UpdateProfile();
        Assert.Equal("saved", await screen.NextAsync("saved"));
        var saved = await ann.Profiles.GetSocialProfileById(ann.ProfileId);
        Assert.Equal(("Checks every putt", 88f), (saved.Biography, saved.AverageScore));
    }

    [Fact]
    public async Task S7_ProfilePhotoIsStoredThenDeleted()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var screen = new ProfileScreen();
        var vm = new UserProfilePhotoEditViewModel(screen, ann.Photos, ann.Profiles);
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        vm.UpdateProfilePhoto(Splat.EncodedBitmap.FromEncoded(png));
        var name = (await screen.NextAsync("photo")).Substring("photo ".Length);
        Assert.StartsWith(ann.ProfileId + "_", name);
        Assert.Equal(name, (await ann.Profiles.GetSocialProfileById(ann.ProfileId)).AvatarUrl);
        Assert.Equal(1f, (await ann.Photos.GetPhotoAsync(name)).Width);

        vm.DeleteProfilePhoto();
        Assert.Equal("photo deleted True", await screen.NextAsync("photo"));
        Assert.Equal(string.Empty, (await ann.Profiles.GetSocialProfileById(ann.ProfileId)).AvatarUrl ?? string.Empty);
        await Assert.ThrowsAnyAsync<Exception>(() => ann.Photos.GetPhotoAsync(name));
    }

    [Fact]
    public async Task S8_PrivacySettingReadsBackAfterSaving()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var screen = new PrivacyScreen(ann);
        var vm = new PrivacySettingsViewModel(screen, screen) { IncludeSettingList = new List<PrivacySettingsEnum> { PrivacySettingsEnum.SearchVisibility, PrivacySettingsEnum.ProfileVisibility } };

        vm.LoadView();
        Assert.Equal("Find Me in Search=1; View My Profile=3", await screen.NextAsync());
        vm.UpdatePrivacySettingsTest((int)PrivacySettingsEnum.SearchVisibility, (int)PrivacySettingsOptionsEnum.Off);
        Assert.Equal("Find Me in Search=2; View My Profile=3", await screen.NextAsync());
    }

    [Fact]
    public async Task S9_FriendInvitedToAReservationShowsAsPendingInvitee()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        await BefriendAsync(ann, bob);
        SocialEndpoints.AddReservation(app.Api, new SocialEndpoints.Reservation
        {
            ReservationId = 77, OwnerCustomerId = (await ann.Auth.GetUserProfileAsync()).Guid,
            Detail = new ReservationDetail { ReservationID = 77, Players = 4, Time = DateTime.Now.AddDays(3), FacilityDetail = new FacilityDetail { Id = 5, Name = "Pine Links" } }
        });

        var screen = new FriendsScreen(ann, 77, 3);
        using var vm = new FriendsViewModel(screen, screen);
        vm.Initialize();
        vm.Load();
        Assert.Equal("friends Bob Ray ", await screen.NextAsync("friends"));
        vm.OnClick(screen.Items[0]);
        vm.SaveChanges();
        Assert.Equal("sent", await screen.NextAsync("sent"));
        Assert.Equal("friends Bob Ray Pending", await screen.NextAsync("friends"));

        using var status = new FriendsStatusIncludeViewModel(screen, screen);
        status.Initialize();
        status.Load();
        await screen.NextAsync("status");
        Assert.Equal(("Bob Ray", ReservationInviteStatus.Pending), (status.Items.Single().FullName, status.Items.Single().InviteStatus));
    }

    [Fact]
    public async Task S10_NotificationsListRequestsAndInvitesWithTheBadgeCount()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        var cy = await app.GolferAsync("Cy", "Oak");
        await BefriendAsync(ann, bob);
        SocialEndpoints.AddReservation(app.Api, new SocialEndpoints.Reservation
        {
            ReservationId = 9, OwnerCustomerId = (await ann.Auth.GetUserProfileAsync()).Guid,
            Detail = new ReservationDetail { ReservationID = 9, Players = 2, Time = DateTime.Now.AddDays(1), FacilityDetail = new FacilityDetail { Id = 5, Name = "Pine Links" } }
        });
        Assert.True(await ann.Invites.CreateReservationInviteAsync(9, new List<long> { bob.ProfileId }, null, false));
        var sent = new TaskCompletionSource();
        cy.Friends.FriendRequestResponse += (_, _) => sent.TrySetResult();
        cy.Friends.SendFriendRequestByProfileId(bob.ProfileId);
        await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));

        int badge = -1;
        bob.Badge.NotificationCountRefreshed += (_, count) => badge = count;
        Assert.Equal(2, await bob.Badge.GetNotificationCountAsync());
        Assert.Equal(2, badge);

        var screen = new NotificationsScreen(bob);
        using var vm = new NotificationsViewModel(screen, screen);
        vm.Initialize();
        vm.LoadNotifications();
        Assert.Equal("invite from Ann Lee; Friend Requests; request from Cy Oak", await screen.NextAsync());

        ((FriendRequestNotificationItem)screen.Items[2]).Accept();
        Assert.StartsWith("answered", await screen.NextAsync("answered"));
        Assert.Equal("invite from Ann Lee; no requests", await screen.NextAsync("invite"));
        ((InvitePlayNotificationItem)screen.Items[0]).Accept();
        Assert.StartsWith("accepted invite", await screen.NextAsync("accepted"));
        Assert.Equal("no requests", await screen.NextAsync("no"));
        Assert.Equal(0, await bob.Badge.GetNotificationCountAsync());
    }

    [Fact]
    public async Task S11_NotificationFeedCountsMarksAndDeletes()
    {
        await using var app = await SocialWiring.StartAsync();
        var ann = await app.GolferAsync("Ann", "Lee");
        var bob = await app.GolferAsync("Bob", "Ray");
        var sent = new TaskCompletionSource();
        ann.Friends.FriendRequestResponse += (_, _) => sent.TrySetResult();
        ann.Friends.SendFriendRequestByProfileId(bob.ProfileId);
        await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));

        var feed = await bob.Feed.GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = 10 });
        var item = feed.Single();
        Assert.Equal(NotificationType.FriendRequestRecieved, item.Type);
        Assert.Equal((1L, 1L), ((await bob.Feed.GetNotificationCountAsync()).UnSeen, (await bob.Feed.GetNotificationCountAsync()).UnRead));
        Assert.Empty(await ann.Feed.GetNotificaitonsAsync(new NotificationRequest { Limit = 10 }));

        var refreshed = new TaskCompletionSource<long>();
        bob.Feed.UnSeenNotificationsCountRefreshed += (_, e) => refreshed.TrySetResult(e.Count.UnSeen);
        await bob.Feed.MarkSeenNotificationSetByIdsAsync(new NotificationMarkerRequest { NotificationActivityIds = new List<string> { item.ActivityId } });
        Assert.Equal(0L, await refreshed.Task.WaitAsync(TimeSpan.FromSeconds(20)));
        await bob.Feed.MarkAllReadNotificationsAsync();
        Assert.Equal(0L, (await bob.Feed.GetNotificationCountAsync()).UnRead);

        await bob.Feed.DeleteNotificationByIdAsync(new NotificationDeleteRequest { NotificationActivityId = item.Id });
        Assert.Empty(await bob.Feed.GetNotificaitonsAsync(new NotificationRequest { Limit = 10 }));
    }
}
