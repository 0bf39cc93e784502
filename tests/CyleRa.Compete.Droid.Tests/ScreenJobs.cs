/*
 * Drives the app's screens as xUnit facts and then checks the backend. Each test signs golfers up
 * and passes RunAsync an ordered list of steps: command strings, delegates that do setup and
 * return a command, and Until, Wait and On conditions. RunAsync returns the text of what the
 * screens showed, and the assertions search that text, its Last part or pieces split on "----".
 * Delegates are used where a value, such as a golfer's email or a reservation id, exists only
 * after earlier steps have run. Work on views inside a step goes through RunOnMainSync, and the
 * results are then read through Locator services or Auth.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRaApi;
using static OnHost;

// The host runs one program at a time in this process (static Locator and settings): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Jobs U1-U12: the head's screens on the host (typed commands), against the backend stand-in.
/// </summary>
public class ScreenJobs
{
    /// <summary>
    /// The wrong password is typed first so that the error dialog shows, is dismissed, and the
    /// right password then signs in.
    /// </summary>
    [Fact]
    public async Task U1_AccountTabSignedOutOpensLogInWhichSignsIn()
    {
        // The out value is a delegate that is called later, not a string, so the address is only
        // read once the sign-up step has run.
        var signUp = SignedOutGolfer(out var email);
        // Each Until holds the run until the named view is present, or until it also passes the
        // check. For example, the more_title view must say "Una" before more_findfriends is
        // awaited.
        var shown = await RunAsync(signUp, "tap tab_account", (Func<string>)(() => "type email_address_ed " + email()), "type password_ed wrong-password", "tap logInBtn", Until("android:button1"), "tap android:button1", "type password_ed " + Password, "tap logInBtn", Until("more_title", v => v.Says("Una")), Until("more_findfriends"), "quit");

        // These ids can appear anywhere in the shown text, so they prove that the log-in screen
        // was seen at some point, not that it is still open.
        Assert.Contains("logInBtn", shown);
        Assert.Contains("email_address_ed", shown);
        Assert.True(Auth.IsUserLoggedIn);
        // Signed in, the log-in activity finished and the Account tab shows the more menu, its items named.
        var last = Last(shown);
        Assert.Contains("more_title \"Una\"", last);
        Assert.Contains("main_screen_title \"Account\"", last);
        Assert.Contains("more_findfriends \"Find Friends\"", last);
        Assert.DoesNotContain("logInBtn", last);
    }

    /// <summary>
    /// Recovery is reached from the signed-out Account tab. The test ends once a dialog
    /// (android:button1) appears after continueBtn.
    /// </summary>
    [Fact]
    public async Task U2_ForgotPasswordOpensRecoveryWhichSendsTheEmail()
    {
        var signUp = SignedOutGolfer(out var email);
        // The email step is a Func, so the address is built when that step is reached rather than
        // when the list is made.
        var shown = await RunAsync(signUp, "tap tab_account", "tap resetPassword", (Func<string>)(() => "type email_address_ed " + email()), "tap continueBtn", Until("android:button1"), "quit");

        Assert.Contains("continueBtn", shown);
        var last = Last(shown);
        Assert.Contains("button1", last);
    }

    /// <summary>
    /// The push step sends only a title, with no link, so the app falls back to its notifications
    /// screen. The invite is then declined there after log-in.
    /// </summary>
    [Fact]
    public async Task U12_InvitesTabAsksSignedOutGolfersToLogInThenListsTheirPlayInvite()
    {
        // The backend's data file books Pat Host's round at Pine Links with a play invite to this address.
        var signUp = SignedOutGolfer(out var email, "Invited", "una.invited@example.com");
        // A tapped push without a link opens the notifications.
        var shown = await RunAsync(signUp, "notification {\"title\":\"Pat Host invites you to play\"}", Until("actionBtn"), "tap actionBtn", Until("logInBtn"), (Func<string>)(() => "type email_address_ed " + email()),
            "type password_ed " + Password, "tap logInBtn", Until("facilityName", v => v.Says("Pine Links")), "tap declineBtn", Wait(() => List("facilityName", typeof(Android.Widget.TextView)) == null), "quit");

        // Signed out, the card's Log in button opened the log-in; signed in, the invite showed and was declined.
        Assert.Contains("actionBtn \"Log in\"", shown);
        // Checked against the whole run rather than Last, because the invite card is gone by the
        // time the run quits.
        Assert.Contains("invitationLabel \"Pat Host has invited you to play a round at\"", shown);
        // This asks for page 1 with room for 10 invites. Single() requires that exactly one invite
        // was received, so a second booking for this address would fail the test.
        var invites = await Locator.Get<Cylera.Social.Services.IInvitePlayService>().GetReservationInvitesReceivedByProfileAsync(1, 10, null, null, null, false, false);
        Assert.Equal(Cylera.Social.Model.ReservationInviteStatus.Rejected, invites.Items.Single().Status);
    }

    /// <summary>
    /// The account is made from scratch, with no SignedOutGolfer step, so the first step signs out
    /// whoever was signed in before.
    /// </summary>
    [Fact]
    public async Task U3_CreateAccountFromLogInWalksTheThreeStepsAndSignsTheGolferIn()
    {
        // The "N" format gives 32 hex digits with no hyphens, so each run signs up a new address.
        var address = $"new.{Guid.NewGuid():N}@example.com";
        // The step delegate runs when it is reached, so the sign-out happens after the log-in
        // screens of any earlier test have closed.
        var shown = await RunAsync((Func<string>)(() =>
        {
            // This blocks on the task because a step must return its command string synchronously.
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            // The username is "u" plus 10 hex digits, 11 characters in all, and is fresh on each
            // run.
            return "tap tab_account";
        }), "tap createAccountBtn", "type emailEd " + address, "type usernameEd u" + Guid.NewGuid().ToString("N").Substring(0, 10), "type passwordEd " + Password, "tap continueButton", Until("firstNameEd"),
            "type firstNameEd Nia", "type lastNameEd Newgolfer", "type phoneNumberEd 5125550100", "tap continueButton", Until("android:button1"), "tap android:button1",
            "tap age_switch", "tap continueButton", Until("cityEd"), "back", Until("firstNameEd"), "tap continueButton", Until("cityEd"), Until("spinner_country", v => ((Android.Widget.Spinner)v).Adapter?.Count > 1), "type spinner_country 1",
            Until("spinner_state", v => ((Android.Widget.Spinner)v).Adapter?.Count > 1), "type spinner_state 3", "type cityEd Austin", "type zipcodeEd 78701", "tap continueButton",
            Wait(() => Auth.IsUserLoggedIn && Android.App.Instrumentation.Current.Activities.Count == 1), "quit");

        // The age check refused the golfer first; back on the last step went back a step; the account was created with
        // the three steps' values, and the wizard closed on the signed-in Account tab.
        Assert.Contains("button1", shown);
        // After the wizard closes, the last screen must be the more menu of the signed-in Account
        // tab.
        Assert.Contains("more_title", Last(shown));
        Assert.True(Auth.IsUserLoggedIn);
        // The true argument is passed so the profile is fetched again rather than served from what
        // the session already held.
        var profile = await Auth.GetUserProfileAsync(true);
        // This is compared without regard to case, since only the address itself matters here.
        Assert.Equal(address, profile.EmailAddress, ignoreCase: true);
        Assert.Equal("Newgolfer", profile.LastName);
        Assert.Equal("78701", profile.Address.PostalCode);
    }

    /// <summary>
    /// Two golfers are signed up: "them" first and "me" second. The swipe, then the searches, run
    /// as the second golfer.
    /// </summary>
    [Fact]
    public async Task U9_FindFriendsSearchesGolfersAndASwipeDismissesASuggestion()
    {
        // A random 8-digit hex suffix keeps the name unique, so the search and the suggestion
        // match only this run's golfer.
        var other = "Findme" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out _, other);
        var me = SignedOutGolfer(out var email);
        // Zero means "not captured". The assert at the end needs a real profile id here.
        long swiped = 0;
        // Suggestions() returns null until its adapter is on screen. "== true" keeps the wait
        // going while that is null, and ends it only once a row names them.
        var shown = await RunAsync(them, me, AccountTab(email), Until("more_findfriends"), "tap more_findfriends", Wait(() => Suggestions()?.Items?.Any(i => i.FullName.Contains(other)) == true), (Func<string>)(() =>
        {
            // The adapter belongs to the UI thread, so the swiped golfer's profile id is read
            // through RunOnMainSync.
            Android.App.Instrumentation.Current.RunOnMainSync(() => swiped = Suggestions().Items.First(i => i.FullName.Contains(other)).ProfileDetails.ProfileId);
            // "look" is returned so this step still gives the run a command after its capture.
            return "look";
        }), On("swipe", "nameProfile", v => v.Says(other), "left"), Wait(() => Suggestions()?.Items?.Any(i => i.FullName.Contains(other)) == false), "type searchBar Nobody" + other,
            Until("textView5"), "type searchBar " + other, Wait(() => List("recyclerView")?.GetAdapter() is CyleRa.Mobile.Social.Droid.SearchFriend.GnFriendAdapter), Until("nameProfile", v => v.Says(other)), "quit");

        // A search that found no one showed its title above the invite; the search found them; the dismissed suggestion is gone
        // from the backend's suggestions.
        Assert.Contains($"textView \"{CyleRa.Social.ViewModels.Utils.CommonText.NoResultsText}\"", shown);
        // The second search, for their real name, must end with their row on the last screen.
        Assert.Contains($"nameProfile \"Una {other}\"", Last(shown));
        var service = Locator.Get<Cylera.Social.Services.IFriendRequestService>();
        // Subscribing before LoadFriendSuggestions is called means the response cannot be missed.
        // TrySetResult keeps only the first page that comes back.
        var suggestions = new TaskCompletionSource<IList<long>>();
        service.FriendSuggestionsResponse += (s, page) => suggestions.TrySetResult(page.Items.Select(p => p.ProfileId).ToList());
        // Invalidating first and then loading asks for the suggestions as they stand after the
        // swipe.
        service.InvalidateCache();
        service.LoadFriendSuggestions(1, 100);
        // WaitAsync throws a TimeoutException if no page comes within 30 seconds, so the test
        // fails instead of hanging.
        var left = await suggestions.Task.WaitAsync(TimeSpan.FromSeconds(30));
        // A zero would mean the capture step never found their row, and the DoesNotContain check
        // below would then pass for nothing.
        Assert.NotEqual(0, swiped);
        Assert.DoesNotContain(swiped, left);
    }

    /// <summary>
    /// The row opens a public profile, and its action button moves from "Send Request" to "Sent"
    /// once tapped.
    /// </summary>
    [Fact]
    public async Task U5_AFoundGolfersRowOpensTheirPublicProfileWhichSendsAFriendRequest()
    {
        // A unique name makes the search find exactly this golfer, so tapping the first
        // "selectable" row opens their profile.
        var other = "Profile" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out _, other);
        var me = SignedOutGolfer(out var email);
        // This stays null unless the last step finds the profile fragment. The .Value call below
        // relies on that.
        long? profileId = null;
        var shown = await RunAsync(them, me, AccountTab(email), Until("more_findfriends"), "tap more_findfriends", Wait(() => Suggestions()?.Items != null), "type searchBar " + other,
            Wait(() => (List("recyclerView")?.GetAdapter() as CyleRa.Mobile.Social.Droid.SearchFriend.GnFriendAdapter)?.ItemCount > 0), "tap selectable",
            Until("profileActionButton", v => ((Android.Widget.TextView)v).Text == "Send Request"), "tap profileActionButton",
            Until("profileActionButton", v => ((Android.Widget.TextView)v).Text == "Sent"), (Func<string>)(() =>
            {
                // Single() requires exactly one PublicProfileScreen among the fragments of the
                // main activity at that moment.
                profileId = MainActivity.Current.SupportFragmentManager.Fragments.OfType<CyleRa.Compete.Droid.Screens.PublicProfileScreen>().Single().ProfileId;
                return "quit";
            }));

        // The row opened their public profile; the request is on the backend.
        Assert.Contains($"nameLabel \"Una {other}\"", shown);
        var profile = await Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfileById(profileId.Value);
        // The relationship, seen from the backend, must now be waiting for the invitee's
        // confirmation.
        Assert.Equal(Cylera.Social.Model.ProfileRelationshipType.PendingInviteeConfirmation, profile.Relationship.Type);
    }

    /// <summary>
    /// Invites a friend and a plain email to one reservation, then opens the pop-ups of both
    /// invitees and the friend's profile from the list.
    /// </summary>
    [Fact]
    public async Task U10_FriendsListInvitesAFriendAndAnEmailToAReservationAndShowsTheInviteePopUp()
    {
        var other = "Friend" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out var theirEmail, other);
        var me = SignedOutGolfer(out var email);
        // The reservation id is set inside a step, and the backend query at the end reads it from
        // here.
        long reservation = 0;
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            // Befriending and booking happen only after both sign-up steps have run, because both
            // emails are delegates that are read here.
            Befriend(email(), theirEmail());
            reservation = BookReservation();
            // OpenScreen returns the command that opens the reservation screen for the id just
            // booked.
            return OpenScreen(MainActivity.ReservationScreen, reservation);
        }), Until("action_button"), "tap action_button", Until("nameProfile", v => ((Android.Widget.TextView)v).Text.Contains(other)), "tap selectable",
            "tap btn_add_email", Until("btn_accept"), "type email guest@example.com", "tap btn_accept", Wait(() => List("recyclerview_invitee")?.ChildCount == 2),
            On("tap", "textView", v => !v.Says("@")), Until("profile_name"), "tap btn_close", "tap btn_main_action", Until("action_button"), Wait(() => List("recyclerview")?.ChildCount == 2),
            On("tap", "textView", v => !v.Says("@")), Until("status_text"), "tap image_profile", Until("nameLabel"), "tap friendCountLabel", Until("nameProfile"), "quit");

        // The pop-ups showed the friend, the reservation's block lists both invites pending and the friend's pop-up opened their
        // profile; the backend holds both invites.
        Assert.Contains($"profile_name \"Una {other}\"", shown);
        // A status of "Pending" on the invitee pop-up shows that neither invite has been answered.
        Assert.Contains("status_text \"Pending\"", shown);
        Assert.Contains($"nameLabel \"Una {other}\"", shown);
        // Their friend count opened their friends: the golfer who invited them.
        Assert.Contains($"nameProfile \"Una Golfer\"", Last(shown));
        Assert.DoesNotContain($"nameProfile \"Una {other}\"", Last(shown));
        var invites = await Locator.Get<Cylera.Social.Services.IInvitePlayService>().GetInvitesByReservationAsync(reservation, false);
        Assert.Equal(new[] { "guest@example.com", "Una " + other }, invites.Items.Select(i => i.InviteeEmailAddress ?? $"{i.InviteeProfile.FirstName} {i.InviteeProfile.LastName}").OrderBy(n => n));
    }

    /// <summary>
    /// The golfer is signed in inside the step before the push arrives, so the invite opens
    /// directly with no log-in.
    /// </summary>
    [Fact]
    public async Task U11_APlayInviteAcceptedOpensTheReservationsBlockNamingTheInviter()
    {
        // The backend's data file books Pat Host's round at Pine Links with a play invite to this address.
        var signUp = SignedOutGolfer(out var email, "Invited", "ira.invited@example.com");
        // The seeded invite is tied to this fixed address, so this golfer's email is not random.
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            return "notification {\"title\":\"Pat Host invites you to play\"}";
        }), Until("facilityName", v => v.Says("Pine Links")), "tap acceptBtn", Until("btn_view_reservation"), "tap btn_view_reservation", Until("guest_description"), "quit");

        // The pop-up told of the accepted invite; the reservation's block names the inviter.
        Assert.Contains("textView \"You accepted Pat Host's invite to play at Pine Links", shown);
        // The last screen is the reservation block reached through btn_view_reservation.
        var block = Last(shown);
        Assert.Contains("main_screen_title \"Reservation\"", block);
        Assert.Contains("guest_description \"You accepted Pat Host's invitation to play.\"", block);
        var invites = await Locator.Get<Cylera.Social.Services.IInvitePlayService>().GetReservationInvitesReceivedByProfileAsync(1, 10, null, null, null, false, false);
        // The same single invite must now be Accepted, which is the counterpart of the Rejected
        // check in U12.
        Assert.Equal(Cylera.Social.Model.ReservationInviteStatus.Accepted, invites.Items.Single().Status);
    }

    /// <summary>
    /// The button's look is judged by its background drawable. It must change from the disabled to
    /// the enabled one without the screen being rebuilt by hand.
    /// </summary>
    [Fact]
    public async Task U11_TheReservationsButtonLooksEnabledAgainOnceTheTeeTimeLeavesTimeToInvite()
    {
        var signUp = SignedOutGolfer(out var email);
        long reservation = 0;
        // Builds a predicate from a drawable name. For example, looks("sh_primary_button_disable")
        // matches a view whose Background.ToString() is "@drawable/sh_primary_button_disable". A
        // null background never matches.
        Func<string, Func<Android.Views.View, bool>> looks = drawable => v => v.Background?.ToString() == "@drawable/" + drawable;
        await RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            // Ten hours out, past the 20-hour invite cut-off.
            reservation = BookReservation(DateTime.UtcNow.AddHours(10));
            // The reservation id comes from the booking above, so the screen opens on that
            // booking.
            return OpenScreen(MainActivity.ReservationScreen, reservation);
        }), Until("action_button", looks("sh_primary_button_disable")), (Func<string>)(() =>
        {
            // The tee time moves three days out; the golfer opens their profile and comes back.
            BookReservation(DateTime.UtcNow.AddDays(3), (int)reservation);
            // Leaving for another screen and coming back is what makes the reservation screen show
            // again with the new tee time.
            return OpenScreen(MainActivity.PersonalProfileScreen);
        }), Until("firstNameField"), "back", Until("action_button", looks("sh_primary_button_effect")), "quit");
    }

    /// <summary>
    /// A slider drag followed by a stepper tap sets the handicap, and the saved profile must then
    /// hold exactly the value the label showed.
    /// </summary>
    [Fact]
    public async Task U4_AccountEditSavesTheHandicapSetWithTheSlider()
    {
        var signUp = SignedOutGolfer(out var email);
        // This holds the handicap label as it read after the drag and the step, for comparison
        // with the saved value.
        string label = null;
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_account"), "tap more_account", Until("firstNameField", v => ((Android.Widget.TextView)v).Text == "Una"), (Func<string>)(() =>
        {
            // The golfer drags the slider half way, then steps it up once.
            Android.App.Instrumentation.Current.RunOnMainSync(() => ((IO.Taltenix.Widget.MultiSlider)List("handicapSlider", typeof(IO.Taltenix.Widget.MultiSlider))).GetThumb(0).SetValue(500));
            // The drag goes straight to the slider's first thumb on the UI thread. The step tap is
            // then an ordinary command.
            return "tap handicapIncreaseValueView";
        }), (Func<string>)(() =>
        {
            // The label is read on the UI thread before the last name is typed, so it is the value
            // that gets saved.
            Android.App.Instrumentation.Current.RunOnMainSync(() => label = ((Android.Widget.TextView)List("handicapValueLabel", typeof(Android.Widget.TextView))).Text);
            return "type lastNameField Slider";
        }), "type addressLine1Field 1 Main St", "type postalCodeField 78701", Until("stateProvinceSpinner", v => ((Android.Widget.Spinner)v).Adapter?.Count > 1), "type stateProvinceSpinner 3", "tap updateProfileButton", Until("more_account"), "quit");

        Assert.Contains("handicapSlider", shown);
        // Opened, the state spinner showed the saved Texas.
        Assert.Contains("TextView \"Texas\"", shown);
        // The profile is fetched again (true) so the assert sees what the backend stored.
        var profile = await Auth.GetUserProfileAsync(true);
        Assert.Equal("Slider", profile.LastName);
        // The saved handicap is formatted with one decimal. For example, a handicap of 12.3 must
        // match a label of "12.3".
        Assert.Equal(label, $"{profile.Handicap:0.0}");
    }

    /// <summary>
    /// No golfer or backend is needed here. The stepper is built over a freshly inflated
    /// account-edit layout and clicked directly.
    /// </summary>
    [Fact]
    public async Task U4_TheProfileHandicapStepperStepsItsValueWithinItsRange()
    {
        var labels = new List<string>();
        await RunAsync((Func<string>)(() =>
        {
            // Inflating the layout and clicking its views must happen on the UI thread, so the
            // whole check runs inside RunOnMainSync.
            Android.App.Instrumentation.Current.RunOnMainSync(() =>
            {
                // The stepper over a handicap row (the account edit's): two steps up, then one down, from a range of 0 to 0.1.
                var row = Android.Views.LayoutInflater.From(MainActivity.Current).Inflate(Resource.Layout.fragment_account_edit, null);
                // MaxValue 0.1 makes the top of the range one step away, so the second step up has
                // nowhere to go.
                var stepper = new CyleRa.Mobile.Social.Droid.ProfileScreen.Views.HandicapSliderView(row) { MaxValue = 0.1f };
                // The clicks are up, up, down. The label is read after each one.
                foreach (var id in new[] { Resource.Id.handicapIncreaseValueView, Resource.Id.handicapIncreaseValueView, Resource.Id.handicapDecreaseValueView })
                {
                    row.FindViewById(id).PerformClick();
                    labels.Add(row.FindViewById<Android.Widget.TextView>(Resource.Id.handicapValueLabel).Text);
                }
            });
            return "quit";
        }));

        // Traced against the range: 0.1 after the first step, still 0.1 at the top after the
        // second, and 0.0 after the step down.
        Assert.Equal(new[] { "0.1", "0.1", "0.0" }, labels);
    }

    [Fact]
    public async Task U6_PersonalProfileShowsTheAccountAndUploadsAPickedCroppedPhoto()
    {
        var signUp = SignedOutGolfer(out var email);
        // A file name made from a GUID in the temp folder, so runs do not collide.
        var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllBytes(photo, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
        // The device's photo picker picks that file; its crop screen confirms.
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PICKED_PHOTO", photo);
        string shown;
        // The finally block clears the variable even when the run fails, so a later test does not
        // pick up this photo.
        try
        {
            // The run waits until the image view has a drawable and the upload's progress bar is
            // Gone, so the upload has finished before the backend is checked.
            shown = await RunAsync(signUp, AccountTab(email), Until("more_title"), "tap more_title", Until("firstNameField", v => ((Android.Widget.TextView)v).Text == "Una"), "tap editUserPhotoButton",
                Until("userPhotoImageView", v => ((Android.Widget.ImageView)v).Drawable != null), Wait(() => List("editUserPhotoProgressbar", typeof(Android.Widget.ProgressBar))?.Visibility == Android.Views.ViewStates.Gone), "quit");
        }
        finally
        {
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PICKED_PHOTO", null);
        }

        // On the personal profile, the last name shows but cannot be edited.
        Assert.Contains("lastNameField [disabled] \"Golfer\"", shown);
        Assert.Contains("userPhotoImageView <bitmap 1x1>", Last(shown));
        var profile = await Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(true);
        // Only the presence of an avatar URL is checked, not its value.
        Assert.False(string.IsNullOrEmpty(profile.AvatarUrl));
    }

    /// <summary>
    /// Edits the account info (name, gender, state, address) and the golf profile (skill,
    /// frequency, play style). It then checks that the screens show what was saved and that the
    /// backend holds it.
    /// </summary>
    [Fact]
    public async Task U7_AccountInfoAndGolfProfileEditsShowTheSavedValuesAndKeepTheChanges()
    {
        var signUp = SignedOutGolfer(out var email);
        // Set only on the UI thread at the end of the run, and asserted afterward.
        var chipSelected = false;
        // The golf profile's section header (the second) has its own Edit.
        const string editGolfProfile = "tap detailButton#1";
        // The spinner counts as showing the saved state once its selection has left position 0.
        Func<Android.Views.View, bool> stateShown = v => ((Android.Widget.Spinner)v).SelectedItemPosition > 0;
        // The edit form is only used once the saved state is selected, so the typed values are not
        // overwritten when it loads late.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_title"), "tap more_title", Until("firstNameField", v => ((Android.Widget.TextView)v).Text == "Una"), "tap detailButton", Until("stateProvinceSpinner", stateShown),
            "type firstNameField Ines", "type genderSpinner 1", "type stateProvinceSpinner 5", "type addressLine1Field 1 Main St", "type postalCodeField 78701", "tap saveButton",
            // Saved, the profile loads twice (the screen's view is made again, and the save reloads it); the field shows the code or, once the state list
            // is back, the name.
            Until("stateField", v => ((Android.Widget.TextView)v).Text is "California" or "CA"), "tap detailButton", Until("stateProvinceSpinner", stateShown), "tap cancelButton",
            Until("skillLevelField"), editGolfProfile, Until("skillLevelSpinner", v => ((Android.Widget.Spinner)v).Adapter?.Count > 0),
            "type skillLevelSpinner 3", "type golfFrequencySpinner 1", "tap playStyleOptionTextView", "tap saveButton",
            Until("skillLevelField", v => ((Android.Widget.TextView)v).Text != "Unspecified"), editGolfProfile, Until("playStyleOptionTextView", v => v.Selected), (Func<string>)(() =>
            {
                // The chip's Selected flag is read on the UI thread after the golf edit is
                // reopened, so it reflects the saved play style.
                Android.App.Instrumentation.Current.RunOnMainSync(() => chipSelected = List("playStyleOptionTextView", typeof(Android.Widget.TextView)).Selected);
                return "quit";
            }));

        // The edit screens' buttons say what they do. Opened, the account info showed the saved Texas; reopened, the saved changes.
        Assert.Contains("cancelButton \"Cancel\"", shown);
        // Like "Cancel" above, this searches the whole run, because the edit screens are closed by
        // the end.
        Assert.Contains("saveButton \"Save\"", shown);
        // Splits the shown text on "----" and keeps only the pieces that contain the account-info
        // edit form.
        var accountScreens = shown.Split("----").Where(s => s.Contains("CustomerProfileEditingView")).ToList();
        // At least one of those pieces, the first opening, must show the seeded name with Texas.
        Assert.Contains(accountScreens, s => s.Contains("firstNameField \"Una\"") && s.Contains("TextView \"Texas\""));
        // The last opening of the form must hold the changes: the new name, the gender at index 1
        // and California.
        Assert.Contains("firstNameField \"Ines\"", accountScreens.Last());
        Assert.Contains("genderSpinner [1]", accountScreens.Last());
        Assert.Contains("TextView \"California\"", accountScreens.Last());
        // The last screen is the golf profile edit, reopened after its save.
        var golf = Last(shown);
        Assert.Contains($"TextView \"{CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil.GetSkillLevelString(Cylera.Social.Model.SkillLevel.Advanced)}\"", golf);
        Assert.Contains($"TextView \"{CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil.GetGolfFrequencyString(Cylera.Social.Model.GolfFrequency.OncePerWeek)}\"", golf);
        Assert.True(chipSelected);

        // The backend keeps both.
        var account = await Auth.GetUserProfileAsync(true);
        // All three values are compared as one tuple, so a failure shows all of them at once.
        Assert.Equal(("Ines", CyleRa.Mobile.Models.Enumerations.Gender.Female, "CA"), (account.FirstName, account.Gender, account.Address.StateProvinceCode));
        var social = await Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(true);
        Assert.Equal((Cylera.Social.Model.SkillLevel.Advanced, Cylera.Social.Model.GolfFrequency.OncePerWeek), (social.SkillLevel, social.GolfFrequency));
        // If PlayStyle is null the result is a null bool?, and Assert.True fails on null.
        Assert.True(social.PlayStyle?.HasOption(CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil.PlayStyleList[0]));
    }

    /// <summary>
    /// Binds real view models twice to check that a handler is added only once, then binds null to
    /// check that the fields are cleared.
    /// </summary>
    [Fact]
    public async Task U7_TheAccountSectionBoundAgainLinksOnceAndBoundWithoutAViewModelClearsItsFields()
    {
        var signUp = SignedOutGolfer(out var email);
        // Tap counters for the view model of the account section and for the edit view model.
        var (links, editLinks) = (0, 0);
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_title"), "tap more_title", Until("firstNameField", v => ((Android.Widget.TextView)v).Text == "Una"), (Func<string>)(() =>
        {
            // A view model whose handicap link counts its taps, bound twice.
            Android.App.Instrumentation.Current.RunOnMainSync(() =>
            {
                // Single() on both the activity and the fragment means exactly one personal
                // profile screen must be open.
                var screen = Android.App.Instrumentation.Current.Activities.OfType<CyleRa.Compete.Droid.Screens.PersonalProfileActivity>().Single().SupportFragmentManager.Fragments.OfType<CyleRa.Compete.Droid.Screens.PersonalProfileScreen>().Single();
                // The third argument is the handicap link action, which here only counts taps.
                var viewModel = new CyleRa.Social.ViewModels.ProfileScreen.CustomerProfileViewModel(screen, Auth, () => links++, true);
                CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers.ViewBindingHelper.Bind(Account(), viewModel);
                // The second bind must not add a second handler. Otherwise the one tap below would
                // count 2.
                CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers.ViewBindingHelper.Bind(Account(), viewModel);
            });
            // One tap on handicapField should move links from 0 to 1.
            return "tap handicapField";
        }), (Func<string>)(() =>
        {
            // Binding null clears the section. The "look" step that follows records it for the
            // cleared-fields asserts.
            Android.App.Instrumentation.Current.RunOnMainSync(() => CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers.ViewBindingHelper.Bind(Account(), null));
            // The edit form is only taken after the screen's own bind has filled in the first
            // name, so the bind below is not overwritten.
            return "look";
        }), "tap detailButton", Until("genderSpinner"), Wait(() => Account("genderSpinner").FirstNameField.Text == "Una"), (Func<string>)(() =>
        {
            // The account-info edit's form, once the screen has bound its own, bound twice with an edit view model whose handicap link counts its taps.
            Android.App.Instrumentation.Current.RunOnMainSync(() =>
            {
                // The edit screen is found the same way as the profile screen, and Single()
                // requires exactly one.
                var edit = Android.App.Instrumentation.Current.Activities.OfType<CyleRa.Compete.Droid.Screens.PersonalProfileActivity>().Single().SupportFragmentManager.Fragments.OfType<CyleRa.Compete.Droid.Screens.CustomerProfileEditScreen>().Single();
                var viewModel = new CyleRa.Social.ViewModels.ProfileScreen.CustomerProfileEditViewModel(edit, Locator.Get<CyleRa.Social.ViewModels.ProfileScreen.CustomerProfileValidationService>(), linkAccountAction: () => editLinks++, showHandicap: true);
                // Account("genderSpinner") finds the edit form, because the walk starts from a
                // view that lies inside it.
                CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers.ViewBindingHelper.Bind(Account("genderSpinner"), viewModel);
                CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers.ViewBindingHelper.Bind(Account("genderSpinner"), viewModel);
            });
            // One tap on handicap_link should move editLinks from 0 to 1.
            return "tap handicap_link";
        }), "quit");

        // One tap linked once on each; without a view model, the fields are cleared and the handicap link hidden.
        Assert.Equal((1, 1), (links, editLinks));
        // The last piece of the run that contains the account section is the snapshot taken after
        // the null bind.
        var cleared = shown.Split("----").Last(s => s.Contains("CustomerProfileView"));
        Assert.Contains("firstNameField [disabled] \"\"", cleared);
        // Without a view model, the handicap row is gone from view as well as empty.
        Assert.Contains("handicapField [gone]", cleared);
    }

    /// <summary>The personal profile's account section (or the account-info edit's form) on screen.</summary>
    private static CyleRa.Mobile.Social.Droid.ProfileScreen.Views.CustomerProfileView Account(string id = "firstNameField")
    {
        // The search starts at a view with the given id. The default firstNameField lands in the
        // section, and "genderSpinner" lands in the edit form.
        var view = List(id, typeof(Android.Views.View));
        // The loop climbs parent by parent until it reaches a CustomerProfileView, so the starting
        // view must sit inside one.
        while (view is not CyleRa.Mobile.Social.Droid.ProfileScreen.Views.CustomerProfileView)
        {
            view = (Android.Views.View)view.Parent;
        }

        return (CyleRa.Mobile.Social.Droid.ProfileScreen.Views.CustomerProfileView)view;
    }

    /// <summary>
    /// One golfer turns off friend requests. Both the suggestion row and the search row must then
    /// show the refusal and still offer "Add".
    /// </summary>
    [Fact]
    public async Task U14_AFriendRequestTheGolferRefusesLeavesTheirRowOfferingTheRequest()
    {
        // A unique name picks out their suggestion and their search result.
        var other = "Closed" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out var theirEmail, other);
        var me = SignedOutGolfer(out var email);
        // The predicate matches views that mention their name, and it is used to choose their row
        // below.
        Func<Android.Views.View, bool> theirs = v => v.Says(other);
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            // They accept no friend requests.
            var settings = Locator.Get<Cylera.Social.Model.ISocialPrivacySettingsApiProvider>();
            // This setting turns AllowFriendRequests to Off for the profile it is applied to.
            var update = new Cylera.Social.Model.ProfilePrivacySettingForUpdate { SettingId = (int)Cylera.Social.Model.PrivacySettingsEnum.AllowFriendRequests, SettingDataValueId = (int)Cylera.Social.Model.PrivacySettingsOptionsEnum.Off };
            // Signs in as them and passes what SignIn returns to the update. The update must
            // report success before the test goes on.
            Assert.True(settings.UpdatePrivacySettingsForProfileAsync(SignIn(theirEmail()), new List<Cylera.Social.Model.ProfilePrivacySettingForUpdate> { update }).GetAwaiter().GetResult().Success);
            // AccountTab returns a step delegate. Calling it here runs it now, so the golfer under
            // test signs in after the setting is saved.
            return AccountTab(email)();
        }), Until("more_findfriends"), "tap more_findfriends", Wait(() => Suggestions()?.Items?.Any(i => i.FullName.Contains(other)) == true),
            // Their suggestion's Add, then the found golfer's Add: the action dialog tells of each refusal.
            On("tap", "requestTag", theirs, rowOf: "nameProfile"), Until("android:button1"), "tap android:button1", Wait(() => Suggestions()?.Items?.Single(i => i.FullName.Contains(other)).Type == CyleRa.Social.ViewModels.SearchFriend.SearchItemActionType.FriendRequest),
            "type searchBar " + other, Wait(() => List("recyclerView")?.GetAdapter() is CyleRa.Mobile.Social.Droid.SearchFriend.GnFriendAdapter { ItemCount: > 0 }), "tap requestTag",
            Until("android:button1"), "tap android:button1", Until("requestTag"), "quit");

        // The refusal dialog's message must be the app's first friend-request error text.
        Assert.Contains($"android:message \"{CyleRa.Social.ViewModels.Utils.CommonText.FriendRequestError1}\"", shown);
        // After the refusal, their row still offers Add and shows no pending mark.
        Assert.Contains("requestTag \"Add\"", Last(shown));
        Assert.Contains("pendingTag [gone]", Last(shown));
    }

    /// <summary>
    /// Returns null when the list is missing or holds another adapter, such as search results. This
    /// is why call sites compare with == true or == false, since null passes neither.
    /// </summary>
    private static CyleRa.Mobile.Social.Droid.SearchFriend.FriendsSuggestionAdapter Suggestions() => List("recyclerView")?.GetAdapter() as CyleRa.Mobile.Social.Droid.SearchFriend.FriendsSuggestionAdapter;
}
