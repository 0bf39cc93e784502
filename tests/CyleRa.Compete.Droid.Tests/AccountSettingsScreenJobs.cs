/*
 * Runs account, social, handicap, pools and settings journeys through the Android app on the host.
 * RunAsync is fed a script of typed commands and returns the text of every screen it showed. A
 * script mixes literal commands with Func<string> steps, which run code (sign in, seed data,
 * change settings) and return the next command, and with Until and Wait steps whose conditions
 * name the view or state the script expects next. SignedOutGolfer gives back the golfer's e-mail
 * as a function that scripts call inside their steps. Tests that change environment variables or
 * the remote configuration restore them in finally, so later tests see the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Widget;
using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Social.Model;
using CyleRa.ActivityFeed.Client;
using CyleRa.ActivityFeed.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.IntroScreen;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Social.Services;
using Newtonsoft.Json.Linq;
using PrivacyUtil = CyleRa.Social.ViewModels.PrivacySettings.Util.ResourceUtil;
using static OnHost;
using Constants = CyleRa.Compete.Services.WKWs.Constants;
using IFriendRequestService = Cylera.Social.Services.IFriendRequestService;

/// <summary>
/// Jobs A8, A9, S2, S4, S8, S11-S13, H1, H2, H4-H6 and D7: the account, social, handicap, pools and
/// settings screens on the host (typed commands), against the backend stand-in.
/// </summary>
public class AccountSettingsScreenJobs
{
    /// <summary>
    /// An invalid address shows its error on the field; a valid unknown one moves the form to the
    /// new-account fields, and finishing them signs the golfer in with the typed names.
    /// </summary>
    [Fact]
    public async Task A8_EmailFirstSignUpFromTheLogInReportsAnInvalidEmailAndSignsTheNewGolferIn()
    {
        var address = $"nia.{Guid.NewGuid():N}@example.com";
        // The script ends only when the golfer is signed in and a single activity remains, so the
        // sign-up screens have closed before quit.
        var shown = await RunAsync(SignedOut, "tap tab_account", "tap acct_login_email_first", "type acct_auth_email not-an-email", "type acct_auth_email " + address, "tap acct_auth_continue",
            Until("acct_auth_first_name"), "type acct_auth_first_name Nia", "type acct_auth_last_name Stone", "type acct_auth_password " + Password, "tap acct_auth_continue",
            Wait(() => Auth.IsUserLoggedIn && Android.App.Instrumentation.Current.Activities.Count == 1), "quit");

        // The mistake was shown on the field; the e-mail was unknown, so the form asked for a new account.
        Assert.Contains("acct_auth_email \"not-an-email\" (error: " + TextResource.InvalidEmail + ")", shown);
        Assert.Contains("acct_auth_header \"" + TextResource.CreateAccountHeader + "\"", shown);
        var profile = await Auth.GetUserProfileAsync(true);
        // The address is lowercased before comparing, so the case the profile stores does not
        // matter.
        Assert.Equal((address, "Nia", "Stone"), (profile.EmailAddress.ToLowerInvariant(), profile.FirstName, profile.LastName));
    }

    /// <summary>
    /// A known address switches the form to the password header; a wrong password shows the log-in
    /// error and leaves the golfer signed out.
    /// </summary>
    [Fact]
    public async Task A8_AKnownEmailAsksForThePasswordAndAWrongOneIsReported()
    {
        var signUp = SignedOutGolfer(out var email);
        // The typed e-mail is built inside a Func step, so email() is read only when the script
        // reaches that step, after the sign-up step before it.
        var shown = await RunAsync(signUp, "tap tab_account", "tap acct_login_email_first", (Func<string>)(() => "type acct_auth_email " + email()), "tap acct_auth_continue",
            Until("acct_auth_password"), "type acct_auth_password Wrong1234", "tap acct_auth_continue", Until("acct_auth_error"), "quit");

        Assert.Contains("acct_auth_header \"" + TextResource.EnterPasswordHeader + "\"", shown);
        Assert.Contains("acct_auth_error \"" + TextResource.LoginErrorMsg + "\"", shown);
        Assert.False(Auth.IsUserLoggedIn);
    }

    /// <summary>
    /// Two other golfers get unique last names so their suggestion rows can be found by text; one
    /// is opened and later dismissed, and the other is sent a request.
    /// </summary>
    [Fact]
    public async Task S2_SuggestedFriendsOpenAProfileSendARequestAndDismissAGolfer()
    {
        // Unique gives eight hex characters, so names differ between runs.
        string added = "Add" + Unique(), dismissed = "Skip" + Unique();
        var first = SignedOutGolfer(out var addedEmail, added);
        var second = SignedOutGolfer(out _, dismissed);
        var me = SignedOutGolfer(out var email);
        // Each tap first waits for the row it needs; the Wait after the add tap checks that the
        // row has left the list before the dismiss tap.
        var shown = await RunAsync(first, second, me, AccountTab(email), "tap acct_more_suggested_friends", Wait(() => Row("acct_suggest_name", dismissed) >= 0), TapBeside("acct_suggest_name", "acct_suggest_name", dismissed),
            Until("acct_card_name", v => ((TextView)v).Text.Contains(dismissed)), "back", Wait(() => Row("acct_suggest_name", added) >= 0), TapBeside("acct_suggest_add", "acct_suggest_name", added),
            Wait(() => Row("acct_suggest_name", added) < 0), TapBeside("acct_suggest_dismiss", "acct_suggest_name", dismissed), Wait(() => Row("acct_suggest_name", dismissed) < 0), "quit");

        // The row's name opened their public profile; neither golfer is suggested any more, and the first has the request.
        Assert.Contains($"nameLabel \"Una {dismissed}\"", shown);
        var left = await Locator.Get<ICustomerFriendsService>().GetSuggestedFriendsAsync(1, int.MaxValue);
        Assert.DoesNotContain(left.Items, s => s.LastName == added || s.LastName == dismissed);
        // Signing in as the added golfer shows the pending request from this golfer; the address
        // comparison ignores case.
        SignIn(addedEmail());
        var received = await Locator.Get<ICustomerFriendsService>().GetFriendRequestsAsync(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus.Pending, 1, 10);
        Assert.Equal(email(), received.Items.Single().SenderCustomerProfile.EmailAddress, ignoreCase: true);
    }

    /// <summary>
    /// The card sends a request and the backend records it; the cancel tap then removes it, and the
    /// card offers Add Friend again.
    /// </summary>
    [Fact]
    public async Task S4_APublicProfilesCompeteCardSendsAndCancelsAFriendRequest()
    {
        var other = "Card" + Unique();
        var them = SignedOutGolfer(out var theirEmail, other);
        var me = SignedOutGolfer(out var email);
        long theirId = 0;
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            // SignIn returns the profile id, so signing in as the other golfer first captures
            // their id; the script then continues as this golfer.
            theirId = SignIn(theirEmail());
            SignIn(email());
            return "tap tab_account";
        }), "tap acct_more_suggested_friends", Wait(() => Row("acct_suggest_name", other) >= 0), TapBeside("acct_suggest_name", "acct_suggest_name", other),
            Until("acct_card_request"), "tap acct_card_request", Until("acct_card_cancel"), Wait(() => Pending(theirId) != null), "tap acct_card_cancel", Until("acct_card_request"), Wait(() => Pending(theirId) == null), "quit");

        // The card showed the golfer and the tab their friends; the request was sent, then cancelled.
        Assert.Contains($"acct_card_name \"Una {other}\"", shown);
        Assert.Contains("acct_card_tab \"0 friends\"", shown);
        Assert.Contains("Button#acct_card_cancel \"Cancel Request\"", shown);
        // Last(shown) is the final screen, so the request button is checked after the cancel.
        Assert.Contains("Button#acct_card_request \"Add Friend\"", Last(shown));
    }

    /// <summary>
    /// Sets Allow Friend Requests to Off from the privacy settings, then checks that every row has
    /// text, that the known settings come in order and that the value was saved.
    /// </summary>
    [Fact]
    public async Task U8_S8_PrivacySettingsFromTheAccountTabShowEveryLabelInCompeteOrderAndKeepAChange()
    {
        var signUp = SignedOutGolfer(out var email);
        var allow = Named(PrivacySettingsEnum.AllowFriendRequests);
        // The Off option's display text, used to find the value row.
        var off = PrivacyUtil.GetPrivacySettingOptionString(PrivacySettingsOptionsEnum.Off);
        // The final Wait requires the Off value in the same row as the setting, so the change has
        // reached the list before going back.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_privacy"), "tap more_privacy", Wait(() => Row("acct_setting", TextResource.PrivacySettings) >= 0), TapBeside("acct_setting", "acct_setting", TextResource.PrivacySettings),
            Wait(() => Row("privacy_settings_description", allow) >= 0), TapBeside("action_view", "privacy_settings_description", allow), Until("privacy_settings_value_description"), TapBeside("action_view_values", "privacy_settings_value_description", off),
            Wait(() => Row("privacy_settings_value", off) >= 0 && Row("privacy_settings_value", off) == Row("privacy_settings_description", allow)), "back", Until("acct_setting"), "quit");

        // Every setting has its label and its value (028's screen, U8); back shows the settings' title again.
        var screens = shown.Split("----");
        // Screens in the output are separated by dashes; the last one holding settings rows is the
        // one checked.
        var last = screens.Last(s => s.Contains("privacy_settings_description"));
        Assert.Contains("main_screen_title \"Social Preferences\"", last);
        Assert.DoesNotContain("privacy_settings_description \"\"", last);
        Assert.DoesNotContain("privacy_settings_value \"\"", last);
        Assert.Contains("main_screen_title \"Settings\"", Last(shown));

        // Settings outside Compete's sequence come first, then 7, 6, 3, 8, 2, 13, 5 in that order.
        var ordered = new[] { 7, 6, 3, 8, 2, 13, 5 }.Select(id => Named((PrivacySettingsEnum)id)).ToList();
        // Takes the text after the first quote and drops the closing quote, giving each setting's
        // label.
        var rows = last.Split('\n').Where(l => l.Contains("privacy_settings_description")).Select(l => l.Substring(l.IndexOf('"') + 1).TrimEnd('"')).ToList();
        // With fewer than seven rows, Skip gets a negative count, returns every row, and the
        // comparison fails.
        Assert.Equal(ordered, rows.Skip(rows.Count - ordered.Count));
        var profile = await Locator.Get<ISocialProfileService>().GetSocialProfile(false);
        var saved = await Locator.Get<ISocialPrivacySettingsApiProvider>().GetPrivacySettingsForProfileAsync(profile.ProfileId);
        // The backend holds the Off value for that setting's id.
        Assert.Equal((int)PrivacySettingsOptionsEnum.Off, saved.Result.Single(s => s.Id == (int)PrivacySettingsEnum.AllowFriendRequests).Value);
    }

    /// <summary>
    /// Another golfer sends this golfer a request; opening the notice marks it read and goes to
    /// Invites, and deleting it empties the feed.
    /// </summary>
    [Fact]
    public async Task S11_NotificationFeedOpensAFriendRequestNoticeAndDeletesIt()
    {
        var other = "Notice" + Unique();
        var them = SignedOutGolfer(out var theirEmail, other);
        var me = SignedOutGolfer(out var email);
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            // Signing in as this golfer first gives the profile id that the other golfer then
            // sends the request to.
            var myId = SignIn(email());
            SignIn(theirEmail());
            var requests = Locator.Get<IFriendRequestService>();
            var sent = new TaskCompletionSource();
            EventHandler<FriendRequest> onSent = (s, r) => sent.TrySetResult();
            requests.FriendRequestResponse += onSent;
            requests.SendFriendRequestByProfileId(myId);
            // Script steps return strings, so the wait for the answer blocks here and fails after
            // 30 seconds.
            sent.Task.WaitAsync(TimeSpan.FromSeconds(30)).GetAwaiter().GetResult();
            requests.FriendRequestResponse -= onSent;
            return "look";
        }), AccountTab(email), "tap acct_more_notifications", Until("acct_notice_text"), "tap acct_notice_text", Wait(() => Feed().Single().IsRead), Until("main_screen_title", v => v.Says("Invites")),
            "tap tab_account", "tap acct_more_notifications", Until("acct_notice_text"), "tap acct_notice_delete", Until("acct_notice_empty"), "quit");

        Assert.Contains($"acct_notice_text \"Una {other} sent you a friend request", shown);
        // The friend request's notice opened the Invites tab.
        Assert.Contains("main_screen_title \"Invites\"", shown);
        // Feed() reads the signed-in golfer's notifications.
        Assert.Empty(Feed());
    }

    /// <summary>
    /// Once the two golfers are friends, the feed shows both activities; the newest opens the other
    /// golfer's page, and deleting it leaves one activity on the backend.
    /// </summary>
    [Fact]
    public async Task S12_ActivityFeedShowsTheFriendshipOpensItsGolferAndForgetsADeletedItem()
    {
        var other = "Feed" + Unique();
        var them = SignedOutGolfer(out var theirEmail, other);
        var me = SignedOutGolfer(out var email);
        long theirId = 0;
        // After the delete tap, a Wait holds the script until the accepted entry is gone while the
        // sent entry stays.
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            // Befriend returns the other golfer's id, used to check the page the activity opens.
            theirId = Befriend(email(), theirEmail());
            return "tap tab_account";
        }), "tap acct_more_activity", Until("acct_feed_body"), "tap acct_feed_body#0", Until("acct_web_view", v => WebPage(v).Length > 0), "back", Until("acct_feed_delete"), "tap acct_feed_delete#0",
            Wait(() => Row("acct_feed_body", "accepted") < 0 && Row("acct_feed_body", "sent a friend request") >= 0), "quit");

        Assert.Contains($"acct_feed_body \"Una {other} accepted your friend request.\"", shown);
        Assert.Contains($"acct_feed_body \"You sent a friend request to Una {other}.\"", shown);
        // The newest activity led to the golfer's page, in the web view.
        Assert.Matches($"(?m)WebView#acct_web_view \\S+/golfer/{theirId}$", shown);
        // The user feed is keyed by the social profile id as a string.
        var feedId = (await Locator.Get<ISocialProfileService>().GetSocialProfileId()).ToString();
        Assert.Single(await Locator.Get<IActivityFeedService>().GetFeedActivities(ActivityStreamFeedType.User, feedId, 0, 10));
    }

    /// <summary>
    /// The golfer's own profile shows their name and no rounds; outside a handicap region the
    /// handicap label is gone.
    /// </summary>
    [Fact]
    public async Task S13_TheOwnProfileShowsCompetesCardWithoutRoundsOrHandicapLabel()
    {
        var signUp = SignedOutGolfer(out var email, "Mine" + Unique());
        // Both Until steps wait for their text to be filled, so the last screen is read after
        // loading.
        var shown = await RunAsync(signUp, AccountTab(email), "tap more_title", Until("acct_my_name", v => ((TextView)v).Text.StartsWith("Una ")), Until("acct_my_stats", v => ((TextView)v).Text.Length > 0), "quit");

        var last = Last(shown);
        Assert.Contains("acct_my_name \"Una Mine", last);
        Assert.Contains("acct_my_stats \"No rounds yet.\"", last);
        // Handicap linking is off outside its regions: no H.I. label.
        Assert.Contains("acct_my_handicap [gone]", last);
    }

    /// <summary>
    /// Writes head settings that list US as a handicap region and refetches so linking is on, then
    /// links a handicap, views its home and unlinks it.
    /// </summary>
    [Fact]
    public async Task H1_InAHandicapRegionLinkAHandicapSeeItsHomeAndUnlinkIt()
    {
        var signUp = SignedOutGolfer(out var email);
        var settings = Path.GetTempFileName();
        // Copies the current settings and changes only the regions list.
        var config = HeadSettings.Read();
        config[HeadSettings.RemoteConfigKey]["LinkedHandicapConfig"]["regions"] = new JArray("US");
        File.WriteAllText(settings, config.ToString());
        // Set and refetched as a script step, so it takes effect after the sign-up step has run.
        Func<string> inRegion = () =>
        {
            // The remote configuration names this device's country among the handicap regions.
            Environment.SetEnvironmentVariable("CYLERA_HEAD_SETTINGS", settings);
            RefetchRemoteConfiguration();
            return "look";
        };
        try
        {
            // The first submit has empty fields and gives the errors checked below; the second
            // sends the ID and e-mail and confirms the dialog; unlinking waits until the backend
            // has no linked golfer.
            var shown = await RunAsync(signUp, inRegion, AccountTab(email), Until("more_linkedaccounts"), "tap more_linkedaccounts", Until("acct_account_switch"), "tap acct_account_switch", Until("acct_link_submit"), "tap acct_link_submit",
                "type acct_link_id 7654321", (Func<string>)(() => "type acct_link_email " + email()), "tap acct_link_submit", Until("android:button1"), "tap android:button1", Until("acct_link_confirmation"),
                "back", Until("acct_account_home"), "tap acct_account_home", Until("acct_home_id", v => ((TextView)v).Text.Contains("7654321")), "back",
                Until("acct_account_switch", v => ((Switch)v).Checked), "tap acct_account_switch", Until("android:button1"), "tap android:button1", Wait(() => LinkedHandicapUtil.GetCustomerAccessGolferAsync().GetAwaiter().GetResult() == null),
                Until("acct_account_switch", v => !((Switch)v).Checked), "quit");

            // The empty Handicap ID was shown on its field; linked, the home showed the golfer; unlinked, the switch is off.
            Assert.Contains("acct_link_id \"\" (hint: " + TextResource.HandicapIndexIDHint + ") (error: Enter your Handicap ID)", shown);
            Assert.Contains("acct_link_email \"\" (hint: " + TextResource.EmailFieldHint + ") (error: " + TextResource.InvalidEmail + ")", shown);
            Assert.Contains("acct_home_golfer \"Una Golfer\"", shown);
            Assert.Null(await LinkedHandicapUtil.GetCustomerAccessGolferAsync());
        }
        finally
        {
            // Clears the override and refetches, so later tests see the default regions and a
            // fresh region check.
            Environment.SetEnvironmentVariable("CYLERA_HEAD_SETTINGS", null);
            RefetchRemoteConfiguration();
        }
    }

    /// <summary>
    /// Signed in, the pools log-in links the account and opens the pools; following their sign-in
    /// URL makes the app sign in and reopen them at a new magic URL.
    /// </summary>
    [Fact]
    public async Task H2_PoolsLogInLinksTheAccountOpensThePoolsSignedInAndTheirSignInPageSignsInThroughTheApp()
    {
        var signUp = SignedOutGolfer(out var email);
        string firstPage = null;
        var flowDone = false;
        EventHandler done = (s, e) => flowDone = true;
        // Pages starting with this prefix are the pools opened signed in.
        var magic = MELRONIXPoolsConstants.MELRONIXMagicUrl + "?token=";
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            // Signs the golfer in before opening the pools log-in screen directly.
            SignIn(email());
            return OpenScreen("pools_login");
        }), Until("acct_pools_gamble"), AcceptPoolsTerms, Until("acct_pools_log_in"), (Func<string>)(() =>
        {
            // The pools flow's tap is taken again once the flow it started is done.
            Locator.Get<PoolsFlowViewModel>().LoadingComplete += done;
            return "tap acct_pools_log_in";
        }), Until("acct_web_view", v => WebPage(v).StartsWith(magic)), Wait(() => flowDone), (Func<string>)(() =>
        {
            // The first magic page is kept so the next Until can require a different one.
            firstPage = WebPage(List("acct_web_view", typeof(Android.Webkit.WebView)));
            // Following the authorize URL shows what the app does with the pools' own sign-in
            // page.
            return "follow acct_web_view " + Constants.WebSignInUrl + "/oauth2/v2.0/authorize";
        }), Until("acct_web_view", v => WebPage(v).StartsWith(magic) && WebPage(v) != firstPage), "back",
            Until("acct_pools_description", v => ((TextView)v).Text.StartsWith("Log into")), "quit");
        // Unsubscribed after the run so the handler does not outlive the test.
        Locator.Get<PoolsFlowViewModel>().LoadingComplete -= done;

        // The pools' own sign-in page gave way to the app's sign-in, which opened them signed in again; linked, the landing offers the log-in only.
        Assert.Contains("acct_pools_sign_up [gone]", shown.Substring(shown.LastIndexOf("acct_pools_description", StringComparison.Ordinal)));
        // The account is still connected after the flow.
        Assert.True(await PoolsFlowHelper.HasConnectedAccount());
    }

    /// <summary>
    /// Signed out, the landing offers the app log-in; a link attempt fails, its dialog leads to the
    /// pools log-in page, and the pools session is signed out.
    /// </summary>
    [Fact]
    public async Task H2_SignedOutThePoolsLandingAsksForTheAppLogInAndAFailedLinkOffersThePoolsLogInPage()
    {
        var signUp = SignedOutGolfer(out _);
        // The screen is opened directly, without signing in.
        var shown = await RunAsync(signUp, (Func<string>)(() => OpenScreen("pools_login")), Until("acct_pools_app_login"), AcceptPoolsTerms, Until("acct_pools_log_in"), "tap acct_pools_log_in",
            Until("android:button1"), "tap android:button1", Until("acct_web_view", v => WebPage(v) == MELRONIXPoolsConstants.MELRONIXLoginUrl), "quit");

        Assert.Contains("Button#acct_pools_app_login \"Log in to Compete to use the pools\"", shown);
        Assert.Contains(TextResource.PoolsErrorAccountLinkingFailedTitle, shown);
        // The pools session of the failed link is signed out again.
        Assert.Null(await Locator.Get<IWKWAuthenticationService>().GetAccountAsync());
    }

    /// <summary>
    /// Notification permission is denied through an environment variable; the intro still asks for
    /// location and then notifications, and finishes for this install.
    /// </summary>
    [Fact]
    public async Task H4_AfterAFirstEmailSignUpTheIntroAsksForLocationAndNotificationsAndMovesOnWhenRefused()
    {
        var address = $"ivo.{Guid.NewGuid():N}@example.com";
        // Cleared in finally so later tests are not denied.
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_POSTNOTIFICATIONS", "Denied");
        try
        {
            // The final Wait requires IsFirstInstall to be false and no allow button shown, so the
            // intro has closed.
            var shown = await RunAsync(SignedOut, "tap tab_account", "tap acct_login_email_first", "type acct_auth_email " + address, "tap acct_auth_continue", Until("acct_auth_first_name"),
                "type acct_auth_first_name Ivo", "type acct_auth_last_name Intro", "type acct_auth_password " + Password, "tap acct_auth_continue",
                Until("acct_intro_title", v => ((TextView)v).Text == TextResource.LocationPermissionModalTitle), "tap acct_intro_allow",
                Until("acct_intro_title", v => ((TextView)v).Text == TextResource.NotificationPermissionModalTitle), "tap acct_intro_allow",
                Wait(() => !Locator.Get<IAppIntroScreenService>().IsFirstInstall && Shown(List("acct_intro_allow", typeof(Button))) == null), "quit");

            Assert.Contains("acct_intro_body \"" + TextResource.LocationPermissionModalDescription + "\"", shown);
            // Location was allowed, so its status is Authorized.
            Assert.Equal(AuthorizationStatus.Authorized, Locator.Get<IDeviceLocationManager>().AuthorizationStatus);
            // Refused notifications did not stop the intro, which is done for this install.
        }
        finally
        {
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_POSTNOTIFICATIONS", null);
        }
    }

    /// <summary>
    /// The settings list shows the region's legal rows; Privacy Policy opens in the web view, and
    /// Connected Accounts shows its empty title.
    /// </summary>
    [Fact]
    public async Task H5_SettingsListTheRegionsLegalLinksWhichOpenInTheWebViewAndTheLinkedAccounts()
    {
        var signUp = SignedOutGolfer(out var email);
        // Both taps first wait for the Connected Accounts row, so the list has loaded.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_privacy"), "tap more_privacy", Wait(() => Row("acct_setting", TextResource.ConnectedAccounts) >= 0), TapBeside("acct_setting", "acct_setting", TextResource.PrivacyPolicy),
            Until("acct_web_view", v => WebPage(v) == TextResource.PrivacyPolicyUrl), "back", Wait(() => Row("acct_setting", TextResource.ConnectedAccounts) >= 0), TapBeside("acct_setting", "acct_setting", TextResource.ConnectedAccounts),
            Until("acct_account_title"), "quit");

        Assert.Contains($"acct_setting \"{TextResource.TermsOfUse}\"", shown);
        // The device's country (COUNTRY_CODE: New York's US), not the machine's locale, gives the US list.
        Assert.Contains($"acct_setting \"{TextResource.CANotice}\"", shown);
        // Outside the handicap and wagering regions there is no account to link here.
        Assert.Contains($"acct_account_title \"{TextResource.ConnectedAccountsEmptyTitle}\"", shown);
    }

    /// <summary>
    /// The store tap goes to the external browser, recorded in the activity log file; feedback is
    /// sent and thanked.
    /// </summary>
    [Fact]
    public async Task H6_RateTheAppOpensTheStorePageAndFeedbackIsSent()
    {
        var signUp = SignedOutGolfer(out var email);
        var log = Path.GetTempFileName();
        // Points the device's activity log at a temp file that the assert reads; cleared in
        // finally.
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", log);
        try
        {
            var shown = await RunAsync(signUp, AccountTab(email), "tap acct_more_review", Until("acct_review_rate"), "tap acct_review_rate", "tap acct_review_feedback", Until("acct_review_text"),
                "type acct_review_text The scorecard is great.", "tap acct_review_send", Until("acct_review_thanks"), "quit");

            Assert.Contains("browser: External https://play.google.com/store/apps/details?id=", File.ReadAllText(log));
            // The busy view appeared while the feedback was sent.
            Assert.Contains("acct_review_busy", shown);
        }
        finally
        {
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", null);
        }
    }

    /// <summary>
    /// About shows the app's name with its version, and legal links that open in the web view.
    /// </summary>
    [Fact]
    public async Task A9_AboutFromTheMoreMenuShowsTheAppsNameVersionAndLegalLinksInTheWebView()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_about"), "tap more_about", Until("acct_about_item"), TapBeside("acct_about_item", "acct_about_item", TextResource.PrivacyPolicy),
            Until("acct_web_view", v => WebPage(v) == TextResource.PrivacyPolicyUrl), "quit");

        // The version comes from AppInfo, so the expected text follows the build.
        Assert.Contains($"acct_about_item \"CyleRa Compete {Microsoft.Maui.ApplicationModel.AppInfo.VersionString}\"", shown);
        Assert.Contains($"acct_about_item \"{TextResource.TermsOfUse}\"", shown);
    }

    /// <summary>
    /// Backing out of the log-in leaves the more menu as Guest, which keeps About and privacy and
    /// hides the account rows.
    /// </summary>
    [Fact]
    public async Task A9_SignedOutTheMoreMenuOffersAboutAndPrivacyWithoutTheAccountRows()
    {
        var shown = await RunAsync(SignedOut, "tap tab_account", Until("logInBtn"), "back", Until("more_title", v => v.Says("Guest")), Until("more_privacy"), "quit");

        var last = Last(shown);
        Assert.Contains("more_about \"About\"", last);
        foreach (var row in new[] { "acct_more_suggested_friends", "acct_more_activity", "acct_more_notifications", "acct_more_review" })
        {
            Assert.Contains(row + " [gone]", last);
        }
    }

    [Fact]
    public async Task H1_InCanadaTheHandicapHomesPostScoreOpensThePastRounds()
    {
        // Post Score on the handicap home opens Round History, empty for a new golfer.
        var last = Last(await OnHandicapHome("Post Score", "Golfer", Unique(), Until("res_hist_empty")));

        Assert.Contains("main_screen_title \"Round History\"", last);
    }

    [Fact]
    public async Task H1_InCanadaTheHandicapHomesRevisionHistoryListsTheRevisions()
    {
        // Revision History opens the revisions list.
        var last = Last(await OnHandicapHome("Revision History", "Golfer", Unique(), Until("acct_revision")));

        // No score is posted yet: the list says where revisions will show.
        Assert.Contains($"acct_revision \"{TextResource.CardStartRoundTitle}\"", last);
    }

    [Fact]
    public async Task H1_InCanadaTheHandicapHomesGolferLookupFindsTheLinkedGolferByLastNameAndState()
    {
        // A unique name and id let the lookup find only this golfer.
        var (name, id) = ("Look" + Unique(), Unique());
        var last = Last(await OnHandicapHome("Golfer Lookup", name, id, "type acct_lookup_last_name " + name, "type acct_lookup_state TX", "tap acct_lookup_search", Until("acct_lookup_golfer")));

        // Two spaces separate the name, the id and the NA text in a result row.
        Assert.Contains($"acct_lookup_golfer \"Una {name}  {id}  {TextResource.NA}\"", last);
    }

    /// <summary>
    /// From the terms page, a golfer deep link opens the profile in the app and leaves the page as
    /// it was; another link loads in the view.
    /// </summary>
    [Fact]
    public async Task D7_TheWebViewLoadsAPageOpensADeepLinkInTheAppAndFollowsOtherLinks()
    {
        var signUp = SignedOutGolfer(out var email, "Webview");
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_privacy"), "tap more_privacy", Wait(() => Row("acct_setting", TextResource.TermsOfUse) >= 0), TapBeside("acct_setting", "acct_setting", TextResource.TermsOfUse),
            Until("acct_web_view", v => WebPage(v) == TextResource.TermsOfUseUrl), (Func<string>)(() =>
            {
                // The deep link names the signed-in golfer's own profile id.
                var me = Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(false).GetAwaiter().GetResult().ProfileId;
                return "follow acct_web_view https://compete.fairway.example/golfer/" + me;
            }), Until("acct_card_name", v => ((TextView)v).Text == "Una Webview"), "back",
            Until("acct_web_view", v => WebPage(v) == TextResource.TermsOfUseUrl), "follow acct_web_view https://www.cylera.example/about", Until("acct_web_view", v => WebPage(v) == "https://www.cylera.example/about"), "quit");

        // The deep link opened the golfer's profile in the app and the page stayed (the web view never showed it); the other link loaded.
        var pages = shown.Split('\n').Where(l => l.Contains("WebView#acct_web_view")).Select(l => l.Substring(l.LastIndexOf(' ') + 1)).Where(p => p.StartsWith("http")).Distinct();
        Assert.Equal(new[] { TextResource.TermsOfUseUrl, "https://www.cylera.example/about" }, pages);
    }

    /// <summary>
    /// In Canada (a handicap region), a new golfer of that last name who let the app place them links a handicap of that ID
    /// (with no scores posted), opens My Handicap Index from the more menu and taps the home's row, then the lines; what the
    /// screen showed.
    /// </summary>
    private static Task<string> OnHandicapHome(string row, string lastName, string golferId, params object[] lines)
    {
        var signUp = SignedOutGolfer(out var email, lastName);
        // InCanada wraps the run; the script is the sign-in step, the home row tap, the caller's
        // lines and quit.
        return ResultsScreenJobs.InCanada(() => RunAsync(new object[] { signUp, (Func<string>)(() =>
        {
            // Signs in, links a handicap with the given id and grants location before the account
            // tab opens.
            SignIn(email());
            ResultsScreenJobs.LinkHandicap(email(), golferId);
            Locator.Get<IDeviceLocationManager>().RequestAuthorization().GetAwaiter().GetResult();
            return "tap tab_account";
        }), Until("more_myhandicapindex"), "tap more_myhandicapindex", Until("acct_home_item"), On("tap", "acct_home_item", v => v.Says(row)) }.Concat(lines).Append("quit").ToArray()));
    }

    private static Func<string> SignedOut => () =>
    {
        // Blocks until the session is invalidated, so the script starts signed out.
        Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
        return "look";
    };

    /// <summary>Accepts the pools' data-sharing terms when they show (once per install).</summary>
    internal static Func<string> AcceptPoolsTerms => () => Shown(List("acct_pools_accept", typeof(Button))) != null ? "tap acct_pools_accept" : "look";

    /// <summary>How the privacy settings screen names a setting.</summary>
    private static string Named(PrivacySettingsEnum setting) => PrivacyUtil.GetPrivacySettingString(setting);

    /// <summary>
    /// The first eight hex characters of a new GUID.
    /// </summary>
    private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// A null Url reads as empty, so predicates can call Length and StartsWith.
    /// </summary>
    internal static string WebPage(Android.Views.View view) => ((Android.Webkit.WebView)view).Url ?? string.Empty;

    /// <summary>
    /// Blocks for up to 15 of the signed-in golfer's notifications.
    /// </summary>
    private static IList<Cylera.Notifications.Model.CustomerNotificationResponse> Feed() =>
        Locator.Get<INotificationService>().GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = 15 }).GetAwaiter().GetResult();

    /// <summary>The open friend request between the signed-in golfer and that profile, or null.</summary>
    private static FriendRequest Pending(long profileId) => Locator.Get<IFriendRequestService>().GetPendingFriendRequest(profileId).GetAwaiter().GetResult();

    /// <summary>
    /// The remote configuration is fetched again (from the settings CYLERA_HEAD_SETTINGS names);
    /// handicap linking's region check, which it keeps for 20 minutes, starts over.
    /// </summary>
    private static void RefetchRemoteConfiguration()
    {
        // Refetching alone keeps the region check's cached answer, so both properties are reset
        // below.
        RefetchRemoteConfig();
        foreach (var name in new[] { "IsEnabled", "LastChecked" })
        {
            // Non-public static properties are found by name; if either is renamed, GetProperty
            // returns null and SetValue throws NullReferenceException.
            typeof(LinkedHandicapUtil).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    /// <summary>Taps the view of id <paramref name="tap"/> in the row whose <paramref name="id"/> view holds the text.</summary>
    private static Func<string> TapBeside(string tap, string id, string text) => On("tap", tap, v => v.Says(text), rowOf: id);
}
