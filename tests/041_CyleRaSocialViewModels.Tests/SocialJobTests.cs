/*
 * Drives the social view models and services against the backend that ProgramStart starts, with
 * golfers signing up and then taking turns signed in on the one device. Fake screens implement the
 * view-manager interfaces and turn each callback into a text line. Tests await these lines in
 * order, often skipping to a prefix past busy and other noise. Helpers sign golfers in, build the
 * view models, and wait for the friend-request service's answer event, so a call finishes before
 * another golfer signs in. Each test then checks both what the screen showed and, through the
 * services, what the backend stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Notifications.Model.Enums;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Compete.Droid.Services;
using CyleRa.Social.Media;
using CyleRa.Social.ViewModels.Notifications;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRaApi;
using static ProgramStart;
using FeedService = Cylera.Mobile.Notification.Model.Service.INotificationService;
using ISocialProfileService = CyleRa.Social.Services.ISocialProfileService;

/// <summary>
/// The social view models' rules and the paths no screen job takes (S1's failed search, S3, S6, S7, S10, S11), through the
/// services the program registered; golfers take turns on this device by signing in.
/// </summary>
public class SocialJobTests
{
    // The screens of 028, as far as the view models reach them.
    private sealed class ProfileScreen : Screen, IPublicUserProfileActionViewManager, ISocialProfileEditViewManager, IUserProfilePhotoEditViewManager
    {
        public void OnNotAuthenticated() => Show("not signed in");
        /// <summary>
        /// Hides the base's silent IsBusy so this screen reports busy and idle as lines. Tests
        /// await "idle" to know a load has finished before acting again.
        /// </summary>
        public new void IsBusy(object sender, bool isBusy) => Show(isBusy ? "busy" : "idle");
        /// <summary>
        /// If Relationship is null, the line ends after the name with a trailing space; the
        /// assertions expect a type such as None or Friend.
        /// </summary>
        public void OnSocialProfileReceived(SocialProfile socialProfile) => Show($"profile {socialProfile.FirstName} {socialProfile.Relationship?.Type}");
        public void OnSocialProfileIsCurrentUser() => Show("own profile");
        public void OnShowFriendListView() => Show("friends");
        public void OnShowScorecardsView() => Show("scorecards");
        public void OnShowReservationHistoryView() => Show("reservations");
        public void OnShowPersonalProfileView() => Show("edit own");
        public void OnSocialProfileRelationshipChanged() => Show("relationship changed");
        /// <summary>
        /// Only the failed field names are shown, joined by commas, for example "invalid
        /// Biography"; the messages are dropped.
        /// </summary>
        public void OnSocialProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors) => Show("invalid " + string.Join(",", errors));
        public void OnSocialProfileUpdateFailed(string message, IList<UserProfileField> errors) => Show("not saved");
        public void OnSocialProfileUpdateSuccess() => Show("saved");
        /// <summary>
        /// Progress is ignored so it does not slip lines in between the photo results that tests
        /// await.
        /// </summary>
        public void OnProfilePhotoUploadProgress(int uploadPercent) { }
        public void OnProfilePhotoUploaded(string photoFilename) => Show("photo " + photoFilename);
        public void OnProfilePhotoDeleted(bool deletionSuccesful) => Show("photo deleted " + deletionSuccesful);
        public void OnProfilePhotoOperationError(Exception error) => Show("photo error " + error.Message);
    }

    private sealed class NotificationsScreen : Screen, INotificationItemsViewManager
    {
        /// <summary>
        /// Keeps the last list shown, so a test can call Accept on an item by its index.
        /// </summary>
        public List<NotificationItem> Items;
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
        /// <summary>
        /// Maps each item kind to short text; any other kind shows its type name.
        /// </summary>
        private static string Describe(NotificationItem item) => item switch
        {
            FriendRequestNotificationItem f => "request from " + f.FullName,
            InvitePlayNotificationItem i => "invite from " + i.InviterName,
            FriendRequestEmptyItem => "no requests",
            HeaderNotificationItem h => h.Title,
            _ => item.GetType().Name
        };
    }

    /// <summary>
    /// Resolved on each use through Get, which starts the backend and the program on first use.
    /// </summary>
    private static ISocialProfileService Profiles => Get<ISocialProfileService>();

    private static IFriendRequestService Friends => Get<IFriendRequestService>();

    /// <summary>Signs a fresh golfer up (and so in); their e-mail and social profile id.</summary>
    private static async Task<(string Email, long ProfileId)> GolferAsync(string first, string last)
    {
        // SignUpAsync leaves the new golfer signed in; OnDeviceAsync signs them in again and reads
        // their profile id.
        var email = await SignUpAsync(first, last);
        return (email, await OnDeviceAsync(email));
    }

    /// <summary>Signs the golfer in on this device; their social profile id.</summary>
    private static async Task<long> OnDeviceAsync(string email)
    {
        await SignInAsync(email);
        // Reads the signed-in golfer's own social profile to get its id.
        return (await Profiles.GetSocialProfile(false)).ProfileId;
    }

    private static PublicProfileActionViewModel PublicProfile(ProfileScreen screen)
    {
        // Initialize runs before the view model is handed back, so callers can call GetProfile
        // straight away.
        var vm = new PublicProfileActionViewModel(screen, Auth, Profiles, Friends, Get<ISocialGeneralProviderService>());
        vm.Initialize();
        return vm;
    }

    /// <summary>The signed-in golfer asks the other to be friends and waits for the backend's answer.</summary>
    private static Task AskAsync(long profileId) => AnsweredAsync(() => Friends.SendFriendRequestByProfileId(profileId));

    /// <summary>The signed-in golfer makes a friend-request call and waits for the backend's answer (a call still out when another golfer signs in goes as them).</summary>
    private static async Task AnsweredAsync(Action call)
    {
        // The handler is added before the call so that a fast answer is not missed. TrySetResult
        // ignores any later answers.
        var sent = new TaskCompletionSource<FriendRequest>();
        EventHandler<FriendRequest> onAnswer = (_, r) => sent.TrySetResult(r);
        Friends.FriendRequestResponse += onAnswer;
        call();
        // Throws TimeoutException if no answer arrives within 20 seconds.
        await sent.Task.WaitAsync(TimeSpan.FromSeconds(20));
        Friends.FriendRequestResponse -= onAnswer;
    }

    [Fact]
    public async Task S1_ASearchWhoseQueryFailsStillAnswersWithNoResults()
    {
        var answered = new TaskCompletionSource<List<ProfileDetails>>();
        // The query delegate throws as if offline; the test expects the result callback with null
        // results instead of an exception.
        new SearchService<List<ProfileDetails>, ProfileDetails>().Search("Una", () => throw new System.Net.Http.HttpRequestException("offline"), (query, results) => answered.TrySetResult(results));

        Assert.Null(await answered.Task.WaitAsync(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public async Task S3_FriendRequestSentAcceptedAndFriendRemoved()
    {
        var bob = await GolferAsync("Bob", "Ray");
        var ann = await GolferAsync("Ann", "Lee");
        var annScreen = new ProfileScreen();
        var annView = PublicProfile(annScreen);
        // Waits for the profile line, then for idle, so the next action starts on a loaded
        // profile.
        annView.GetProfile(bob.ProfileId);
        Assert.Equal("profile Bob None", await annScreen.NextAsync("profile"));
        await annScreen.NextAsync("idle");

        // Once the request is sent, the relationship changes and the profile action is disabled.
        annView.SendFriendRequest();
        Assert.Equal("relationship changed", await annScreen.NextAsync("relationship"));
        Assert.False(annView.ProfileActionEnabled);

        // Bob signs in; from his side, Ann's request shows as PendingIncoming.
        await OnDeviceAsync(bob.Email);
        var bobScreen = new ProfileScreen();
        var bobView = PublicProfile(bobScreen);
        bobView.GetProfile(ann.ProfileId);
        Assert.Equal("profile Ann PendingIncoming", await bobScreen.NextAsync("profile"));
        await bobScreen.NextAsync("idle");
        bobView.AcceptFriendRequest();
        Assert.Equal("profile Ann Friend", await bobScreen.NextAsync("profile"));
        // After the accept, Ann's profile counts one friend.
        Assert.Equal(1, (await Profiles.GetSocialProfileById(ann.ProfileId)).FriendCount);
        await bobScreen.NextAsync("idle");

        bobView.RemoveFriend();
        Assert.Equal("relationship changed", await bobScreen.NextAsync("relationship"));
        // Signed in as Ann again, the removal shows as no relationship with Bob.
        await OnDeviceAsync(ann.Email);
        Assert.Equal(ProfileRelationshipType.None, (await Profiles.GetSocialProfileById(bob.ProfileId)).Relationship.Type);
    }

    [Fact]
    public async Task S6_GolfProfileRefusesAListedWordInTheBiography()
    {
        var ann = await GolferAsync("Ann", "Lee");
        var screen = new ProfileScreen();
        // Initialize loads the signed-in golfer's profile; the test waits for idle before editing
        // it.
        var vm = new SocialProfileEditViewModel(screen, Auth, Profiles, Get<SocialProfileValidationService>());
        vm.Initialize();
        await screen.NextAsync("idle");

        // A word of the app's own list, in capitals.
        vm.Profile.Biography = "What a load of BOLLOCKS that bogey was";
        // The word list check marks Biography as the failed field, and nothing is saved.
        vm.UpdateProfile();
        Assert.Equal("invalid Biography", await screen.NextAsync("invalid"));
        await screen.NextAsync("idle");

        vm.Profile.Biography = "Checks every putt";
        vm.Profile.AverageScore = 88;
        vm.UpdateProfile();
        Assert.Equal("saved", await screen.NextAsync("saved"));
        var saved = await Profiles.GetSocialProfileById(ann.ProfileId);
        // AverageScore is a float, so the stored 88 is compared as 88f.
        Assert.Equal(("Checks every putt", 88f), (saved.Biography, saved.AverageScore));
    }

    [Fact]
    public async Task S7_ProfilePhotoIsStoredThenDeleted()
    {
        var ann = await GolferAsync("Ann", "Lee");
        // Photos are stored through the repository and named in the profile's avatar URL.
        var photos = Get<IBitmapPhotoRepository>();
        var screen = new ProfileScreen();
        var vm = new UserProfilePhotoEditViewModel(screen, photos, Profiles);
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        // The bytes come from the base64 literal; the screen line after "photo " is the stored
        // file name.
        vm.UpdateProfilePhoto(Splat.EncodedBitmap.FromEncoded(png));
        var name = (await screen.NextAsync("photo")).Substring("photo ".Length);
        // The stored name starts with the profile id and an underscore, and the test expects width
        // 1.
        Assert.StartsWith(ann.ProfileId + "_", name);
        Assert.Equal(name, (await Profiles.GetSocialProfileById(ann.ProfileId)).AvatarUrl);
        Assert.Equal(1f, (await photos.GetPhotoAsync(name)).Width);

        // Deleting reports success, clears the avatar URL (null or empty), and makes the file
        // unreadable.
        vm.DeleteProfilePhoto();
        Assert.Equal("photo deleted True", await screen.NextAsync("photo"));
        Assert.Equal(string.Empty, (await Profiles.GetSocialProfileById(ann.ProfileId)).AvatarUrl ?? string.Empty);
        await Assert.ThrowsAnyAsync<Exception>(() => photos.GetPhotoAsync(name));
    }

    [Fact]
    public async Task S10_NotificationsListRequestsAndInvitesWithTheBadgeCount()
    {
        var cy = await GolferAsync("Cy", "Oak");
        var bob = await GolferAsync("Bob", "Ray");
        var ann = await GolferAsync("Ann", "Lee");
        // Ann asks Bob, and Bob accepts, so they are friends before Ann invites him to play.
        await AskAsync(bob.ProfileId);
        await OnDeviceAsync(bob.Email);
        var asked = (await Friends.GetPendingFriendRequestAsync(1, 10)).Items.Single().FriendRequestId;
        await AnsweredAsync(() => Friends.AcceptFriendRequest(asked));
        await OnDeviceAsync(ann.Email);
        // A random id keeps this reservation apart from others in the backend the tests share.
        var reservation = Random.Shared.Next(1000, int.MaxValue);
        // Puts the reservation straight into the backend, owned by Ann's customer guid, so she can
        // invite Bob to it.
        SocialEndpoints.AddReservation(Api, new SocialEndpoints.Reservation
        {
            ReservationId = reservation, OwnerCustomerId = (await Auth.GetUserProfileAsync()).Guid,
            Detail = new ReservationDetail { ReservationID = reservation, Players = 2, Time = DateTime.Now.AddDays(1), FacilityDetail = new FacilityDetail { Id = 5, Name = "Pine Links" } }
        });
        Assert.True(await Get<IInvitePlayService>().CreateReservationInviteAsync(reservation, new List<long> { bob.ProfileId }, null, false));
        await OnDeviceAsync(cy.Email);
        // Cy asks Bob last, leaving Bob with one invite and one pending request, hence the count
        // of 2.
        await AskAsync(bob.ProfileId);

        await OnDeviceAsync(bob.Email);
        var badge = Get<INotificationService>();
        // Starts at -1, so the check below proves the refresh event fired with 2.
        int count = -1;
        EventHandler<int> onCount = (_, c) => count = c;
        badge.NotificationCountRefreshed += onCount;
        Assert.Equal(2, await badge.GetNotificationCountAsync());
        badge.NotificationCountRefreshed -= onCount;
        Assert.Equal(2, count);

        var screen = new NotificationsScreen();
        // using disposes the view model at the end of the test.
        using var vm = new NotificationsViewModel(screen, new SocialServiceProvider());
        vm.Initialize();
        vm.LoadNotifications();
        // The list shows the invite, then a header, then Cy's request, so Items[2] is the request
        // and Items[0] is the invite.
        Assert.Equal("invite from Ann Lee; Friend Requests; request from Cy Oak", await screen.NextAsync());

        ((FriendRequestNotificationItem)screen.Items[2]).Accept();
        // Accepting Cy's request answers it; the reload then shows "no requests" in its place.
        Assert.StartsWith("answered", await screen.NextAsync("answered"));
        Assert.Equal("invite from Ann Lee; no requests", await screen.NextAsync("invite"));
        ((InvitePlayNotificationItem)screen.Items[0]).Accept();
        // The reload starts before the accepted pop-up is shown, so the two may reach the screen in either order.
        var seen = new List<string>();
        while (!seen.Contains("no requests") || !seen.Exists(l => l.StartsWith("accepted invite"))) seen.Add(await screen.NextAsync());
        // With both the request and the invite answered, Bob's badge count drops to 0.
        Assert.Equal(0, await badge.GetNotificationCountAsync());
    }

    [Fact]
    public async Task S11_NotificationFeedCountsMarksAndDeletes()
    {
        var bob = await GolferAsync("Bob", "Ray");
        var ann = await GolferAsync("Ann", "Lee");
        await AskAsync(bob.ProfileId);

        await OnDeviceAsync(bob.Email);
        var feed = Get<FeedService>();
        // Bob's feed holds only the notification for Ann's friend request.
        var item = (await feed.GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = 10 })).Single();
        Assert.Equal(NotificationType.FriendRequestRecieved, item.Type);
        var counts = await feed.GetNotificationCountAsync();
        // The new item is both unseen and unread.
        Assert.Equal((1L, 1L), (counts.UnSeen, counts.UnRead));

        var refreshed = new TaskCompletionSource<long>();
        // The handler is added before marking, so the refreshed unseen count of 0 is caught.
        EventHandler<Cylera.Mobile.Notification.Model.Service.SeenNotificationsEventArgs> onRefresh = (_, e) => refreshed.TrySetResult(e.Count.UnSeen);
        feed.UnSeenNotificationsCountRefreshed += onRefresh;
        // Marking seen goes by ActivityId, while the delete below uses Id.
        await feed.MarkSeenNotificationSetByIdsAsync(new NotificationMarkerRequest { NotificationActivityIds = new List<string> { item.ActivityId } });
        Assert.Equal(0L, await refreshed.Task.WaitAsync(TimeSpan.FromSeconds(20)));
        feed.UnSeenNotificationsCountRefreshed -= onRefresh;
        // Marking all read brings the unread count to 0.
        await feed.MarkAllReadNotificationsAsync();
        Assert.Equal(0L, (await feed.GetNotificationCountAsync()).UnRead);

        await feed.DeleteNotificationByIdAsync(new NotificationDeleteRequest { NotificationActivityId = item.Id });
        // After the delete, Bob's feed is empty.
        Assert.Empty(await feed.GetNotificaitonsAsync(new NotificationRequest { Limit = 10 }));

        // The asking golfer's own feed holds nothing of it.
        await OnDeviceAsync(ann.Email);
        // The same service now reads Ann's feed, because the services act as whoever is signed in.
        Assert.Empty(await feed.GetNotificaitonsAsync(new NotificationRequest { Limit = 10 }));
    }
}
