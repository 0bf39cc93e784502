/*
 * Drives the app on the host with RunAsync scripts of commands, waits and callbacks, covering the
 * developer tools, recorded motion, app links and tapped notifications. Device puts the golfer on
 * the developer list and sets the motion recording through environment variables and a temporary
 * settings file, and restores them on disposal. Opens swaps a screen's factory in
 * MainActivity.Screens so a test can count that screen's opening and its argument, and restores
 * the factory afterwards. Callbacks inside a script run during the run, so the values they capture
 * are read only after RunAsync returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Widget;
using Cylera.Mobile.Services.Authentication.Providers;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Debugging;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.WatchApp.Core.Api;
using CyleRaApi;
using Newtonsoft.Json.Linq;
using Refit;
using static OnHost;

/// <summary>
/// Jobs D1-D4, D6, H3 and H7 on the host: the developer tools (behind the developer list, which a run's settings file
/// fills), the device's motion played from a recording, app links and tapped notifications.
/// </summary>
public class DeviceScreenJobs
{
    /// <summary>The recording of a swing between two double taps that ships with the head.</summary>
    private static readonly string SwingAndDoubleTaps = Path.Combine(Path.GetDirectoryName(typeof(MainApplication).Assembly.Location), "Assets", "motion-swing-double-tap.json");

    [Fact]
    public async Task D1_TheRecordingScreenShowsFramesOfTheDevicesPositionAndMotion()
    {
        var signUp = SignedOutGolfer(out var email);
        // Declared with using, the Device is disposed only at the end of the method, after the
        // asserts, so the developer list and motion hold for the whole run.
        using var device = new Device(email());
        // The first toggle tap starts recording and the second stops it, so the shown text holds
        // "Stop Recording" between them.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_datarecording", "tap dev_rec_toggle",
            Shows("dev_rec_sample", "position 40.7128, -74.0060; acceleration 0.00, 0.00, 1.00 g; rotation 0.00, 0.00, 0.00 rad/s"), "tap dev_rec_toggle", "quit");

        // The device lies still where the settings put it: each frame holds its position and its motion.
        Assert.Contains("dev_rec_toggle \"Stop Recording\"", shown);
    }

    [Fact]
    public async Task D2_TheSwingTesterDetectsTheRecordedSwingAndTheRecordingScreenTheDoubleTap()
    {
        var signUp = SignedOutGolfer(out var email);
        // Here the device follows the recorded swing and double taps instead of lying still.
        using var device = new Device(email(), SwingAndDoubleTaps);
        // "motion" is issued again on the recording screen after the swing tester, since each
        // screen is expected to see the recording for itself.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_golfswingtester", "motion", Shows("dev_swing_count", "Swings detected: 1"),
            "back", "tap dev_datarecording", "motion", Shows("dev_rec_double_taps", "Double taps: 1"), "quit");

        // Still, no swing; the recorded driver swing matches a swing template (which one can vary with the frames' timing).
        Assert.Contains("dev_swing_count \"Swings detected: 0\"", shown);
        Assert.Matches("dev_swing_last \"(Driver|Long Iron|Mid Iron|Long Putt|Chip|Half Wedge|Sand Shot)\"", shown);
    }

    [Fact]
    public async Task D3_ADoubleTapRecordsTheSwingWhichIsListedUploadedAndDeleted()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email(), SwingAndDoubleTaps);
        // The count is taken before the run, so the new recording is row #saved. For example, with
        // 3 saved the title reads "4 Saved Recordings", the new row is dev_record_row#3, and after
        // the delete the title reads "3 Saved Recordings".
        var saved = await SavedRecordings();
        // The first double tap starts recording and the second stops it, so the toggle reads Stop,
        // then two taps are counted, then it reads Start again.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_datarecording", "motion",
            Shows("dev_rec_toggle", "Stop Recording"), Shows("dev_rec_double_taps", "Double taps: 2"), Shows("dev_rec_toggle", "Start Recording"),
            "type dev_rec_name Driver swing", "type dev_rec_position 1", "tap dev_rec_save", Shows("dev_rec_saved", "Saved \"Driver swing\""),
            "tap dev_rec_records", Shows("dev_records_title", $"{saved + 1} Saved Recordings"), $"tap dev_record_row#{saved}", "tap dev_record_upload", Shows("dev_record_status", "Uploaded"),
            "tap dev_record_delete", Shows("dev_records_title", $"{saved} Saved Recordings"), "quit");

        Assert.Contains("Swing Template: Driver", shown);
        Assert.Contains("Device Position: Front Right Pocket", shown);
        // The last event taken in by the ingest endpoint is the upload tapped above.
        var sent = DataRecordingEndpoints.Events.Last();
        Assert.Equal("swing", sent.GetProperty("eventType").GetString());
        Assert.Equal((await Auth.GetUserProfileAsync()).Guid, sent.GetProperty("customerId").GetString());
        var frames = sent.GetProperty("parameters").GetProperty("SensorData").EnumerateArray().ToList();
        // The sample count in the saved message must equal the number of SensorData frames that
        // were uploaded.
        Assert.Contains($"dev_rec_saved \"Saved \"Driver swing\" ({frames.Count} samples)\"", shown);
        // The frames between the double taps hold the swing where the device is.
        Assert.Contains(frames, f => Math.Abs(f.GetProperty("AccelerationX").GetDouble()) > 0.5);
        // With precision 4, xUnit rounds both values to four decimals before comparing them.
        Assert.All(frames, f => Assert.Equal(40.7128, f.GetProperty("Latitude").GetDouble(), 4));
    }

    [Fact]
    public async Task D3_NoRecordingCannotBeSavedAndAFailedUploadIsShownLeavingTheRecordingToUpload()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email());
        // The run rewrites this variable partway through, so the earlier value is kept here for
        // the finally block.
        var ingest = Environment.GetEnvironmentVariable("CYLERA_INGEST_URL");
        try
        {
            var saved = await SavedRecordings();
            DataRecord record = null;
            // Save starts disabled because nothing has been recorded yet.
            var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_datarecording", Until("dev_rec_save", v => !v.Enabled),
                "tap dev_rec_toggle", Shows("dev_rec_sample", "samples"), "tap dev_rec_toggle", "tap dev_rec_save", Shows("dev_rec_saved", "Saved"),
                "tap dev_rec_records", Shows("dev_records_title", $"{saved + 1} Saved Recordings"), $"tap dev_record_row#{saved}", (Func<string>)(() =>
                {
                    // The ingest the program was given (its API base's), at a path it does not serve.
                    Environment.SetEnvironmentVariable("CYLERA_INGEST_URL", Environment.GetEnvironmentVariable("CYLERA_INGEST_URL").Replace("/webhook", "/nowhere"));
                    // The URL is broken only now, so every step before the upload uses the working
                    // ingest.
                    return "tap dev_record_upload";
                }), Shows("dev_record_status", "Upload failed"), (Func<string>)(() =>
                {
                    // The record is read before the delete removes it; Last is the newest, which
                    // is the one just saved.
                    record = Locator.Get<IDataRecordsService>().GetDataRecords().GetAwaiter().GetResult().Last();
                    return "tap dev_record_delete";
                }), Shows("dev_records_title", $"{saved} Saved Recordings"), "quit");

            Assert.Contains("dev_record_status \"Upload failed: 404 - Request did not complete successfully\"", shown);
            // A failed upload leaves the record marked as not uploaded.
            Assert.False(record.Uploaded);
        }
        finally
        {
            Environment.SetEnvironmentVariable("CYLERA_INGEST_URL", ingest);
        }
    }

    [Fact]
    public async Task D4_TheGpsConsoleIsSavedAsALogThatIsListedOpenedAndDeleted()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email());
        // Both are filled by callbacks inside the script and read after it ends.
        List<string> before = null;
        string log = null;
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_datarecording", "tap dev_rec_toggle",
            Shows("dev_rec_sample", "position 40.7128"), "tap dev_rec_toggle", "back", "tap dev_debug", Shows("dev_gps_console", "[GPS] 40.712800, -74.006000"), Until("dev_gps_log"), (Func<string>)(() =>
            {
                // The logs are listed just before the save, so the new file can be found as the
                // set difference.
                before = Logs();
                return "tap dev_gps_save";
            }), Wait(() => Logs().Except(before).Any()), (Func<string>)(() =>
            {
                // Exactly one new log is expected, and the rows show only file names.
                log = Path.GetFileName(Logs().Except(before).Single());
                // The row must exist before its index is used; a negative row means it is absent.
                Wait(() => Row("dev_gps_log", log) >= 0)();
                return $"tap dev_gps_log#{Row("dev_gps_log", log)}";
            }), Shows("dev_gps_contents", "[GPS] 40.712800, -74.006000"), (Func<string>)(() => $"tap dev_gps_log_delete#{Row("dev_gps_log", log)}"),
            Until("android:button1"), "tap android:button1", Wait(() => !Logs().Any(l => l.EndsWith(log)) && Row("dev_gps_log", log) < 0), "quit");

        Assert.Contains($"dev_gps_name \"{log}\"", shown);
        Assert.Contains($"Delete `{log}`?", shown);
    }

    [Fact]
    public async Task D6_AnAppLinkOpensTheCompetitionAndOneForAnUnknownPathOrAnotherSiteIsRefused()
    {
        // While this runs, opening competition_details only records its argument and builds no
        // screen.
        using var details = new Opens("competition_details");
        var opened = new List<string>();
        EventHandler<CyleRa.Compete.DeepLinking.Models.DeepLink> onOpen = (s, link) => opened.Add(link.Type.ToString());
        var shown = await RunAsync(Until("tab_play"), (Func<string>)(() =>
        {
            // The handler is attached only once the Play tab is shown, so the service already
            // exists in this run.
            Locator.Get<IDeepLinkService>().OpenDeepLink += onOpen;
            return "open https://compete.fairway.example/competitions/FALL24";
        }), Wait(() => details.Arguments.Count == 1), "open https://compete.fairway.example/nowhere", "open https://www.elsewhere.example/competitions/FALL24", "quit");
        // Detached so that later runs in this process add nothing to this list.
        Locator.Get<IDeepLinkService>().OpenDeepLink -= onOpen;

        // The link's router hands path values on in lower case; search codes match ignoring case.
        Assert.Equal(new object[] { "fall24" }, details.Arguments);
        // Only the first link raised OpenDeepLink; the unknown path and the other site raised
        // none.
        Assert.Equal(new[] { "CompetitionDetails" }, opened);
        // Another site's link is not the app's: the device hands it to the browser.
        Assert.Contains(Android.App.Instrumentation.Current.ExternalIntents, i => i.Action == Android.Content.Intent.ActionView && i.Data.ToString() == "https://www.elsewhere.example/competitions/FALL24");
        Assert.Contains("(no activity takes the link: the browser opens it)", shown);
    }

    [Fact]
    public async Task H3_ATappedInviteNotificationOpensTheInvitesTabAndOneWithoutALinkTheNotifications()
    {
        // The notification with no link is counted through the notifications screen it opens.
        using var notifications = new Opens("notifications");
        var signUp = SignedOutGolfer(out var email);
        // Data is a JSON string nested inside the notice, not a nested object.
        var invite = new JObject { ["title"] = "Ivy invites you to a round", ["Data"] = new JObject { ["$type"] = "Cylera.Notifications.Model.CustomerNotificationGroupScoringInvite", ["SentByName"] = "Ivy Golfer" }.ToString(Newtonsoft.Json.Formatting.None) };
        // The Stats tab is tapped so the Invites tab is left before the second notification
        // arrives.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_title"), "notification " + invite.ToString(Newtonsoft.Json.Formatting.None),
            Shows("main_screen_title", "Invites"), Until("tab_invites", v => v.Selected), "tap tab_stats", "notification {\"title\":\"Round updated\"}", Wait(() => notifications.Arguments.Count == 1), "quit");

        Assert.Contains("main_screen_title \"Invites\"", shown);
    }

    [Fact]
    public async Task H3_ATappedNotificationWhoseDataIsNoNoticeChangesNothing()
    {
        // The notice's Data is a string that does not parse as JSON.
        var shown = await RunAsync(Until("tab_play"), "notification {\"Data\":\"this is not json\"}", "quit");

        // On a device an exception out of the activity is a crash; the host shows its message.
        Assert.DoesNotContain("invalid JSON", shown);
        // Last is applied to the output, so the check is made on the final screen state, which is
        // still Play.
        Assert.Contains("main_screen_title \"Play\"", Last(shown));
    }

    [Fact]
    public async Task H7_TheDeveloperToolsKeepAToggleCopyADeviceLogAndAskBeforeCrashing()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email());
        // Push alerts starts switched on. After it is tapped off, the screen is reopened to show
        // the off state was kept.
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_qatoggles", Until("dev_qa_push_alerts", v => ((Switch)v).Checked),
            "tap dev_qa_push_alerts", "back", "tap dev_qatoggles", Until("dev_qa_push_alerts", v => !((Switch)v).Checked), "back",
            "tap dev_devicelogs", Until("dev_log_row"), (Func<string>)(() => $"tap dev_log_row#{Row("dev_log_row", "API URL: ")}"), Shows("dev_logs_message", "has been copied to the clipboard"), "back",
            "tap dev_simulatedcrash", Until("android:button2"), "tap android:button2", Until("dev_items"), "quit");

        // The copied log row is the one whose text holds "API URL: ".
        Assert.Contains("dev_logs_message \"(https://api.service.example): has been copied to the clipboard\"", shown);
        Assert.Contains("Are you sure you want to crash the app?", shown);
        Assert.Contains("Button#android:button1 \"Kill it\"", shown);
    }

    [Fact]
    public async Task H7_KillItCrashesTheAppWithTheSimulatedCrash()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email());
        // xUnit's ThrowsAsync<Exception> passes only for exactly Exception, not for a type derived
        // from it.
        var crash = await Assert.ThrowsAsync<Exception>(() => RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode",
            "tap dev_simulatedcrash", Until("android:button1"), "tap android:button1", "quit"));

        // The exception leaves the tap's handler, ending the program as on a device.
        Assert.Equal("Simulated Crash", crash.Message);
    }

    [Fact]
    public async Task H7_TheAnalyticsLogsAndTheNetworkLogListWhatThisRunReportedAndCalled()
    {
        var signUp = SignedOutGolfer(out var email);
        var friend = SignedOutGolfer(out var friendEmail, "Friend");
        using var device = new Device(email());
        string api = null;
        var shown = await RunAsync(signUp, friend, (Func<string>)(() =>
        {
            // A friend asks the golfer to be friends from their own phone; the golfer accepts in the Invites tab.
            api = Environment.GetEnvironmentVariable("CYLERA_API_BASE_URL");
            // The friend's token comes straight from the authentication API, without signing the
            // app in as the friend.
            var token = Locator.Get<IAuthenticationApiProvider>().GetNewUserTokenAsync(friendEmail(), Password).GetAwaiter().GetResult().Result.Value;
            // The golfer is signed in before the profile is read below, so the Guid used is the
            // golfer's.
            SignIn(email());
            // The friend's requests go through their own HTTP client, which sends the friend's
            // token in the CustomerToken header.
            var friends = RestService.For<ICustomerFriendsApi>(new HttpClient { BaseAddress = new Uri(api), DefaultRequestHeaders = { { "CustomerToken", token } } }, WatchCyleRaApiBuilder.GetRefitSettings());
            friends.AcceptOrSendFriendRequestAsync(Auth.GetUserProfileAsync().GetAwaiter().GetResult().Guid).GetAwaiter().GetResult();
            return "tap tab_invites";
        }), Until("comp_invitation_accept"), "tap comp_invitation_accept", Wait(() => Row("comp_invitation_accept", "") < 0), "tap tab_account", Until("more_developermode"),
            "tap more_developermode", "tap dev_analyticslogs", Until("dev_log_line"), "back", "tap dev_networklog", Until("dev_log_line"), "back", Until("dev_items"), "quit");

        Assert.Contains("dev_analyticslogs \"Analytics Logs\"", shown);
        Assert.Contains("main_screen_title \"Analytics Logs\"", shown);
        Assert.Contains("dev_log_line \"event: friend_request_accepted", shown);
        Assert.Contains("main_screen_title \"Network Log\"", shown);
        // The URL is escaped because its dots would otherwise match any character; "api/v1"
        // follows it directly.
        Assert.Matches($"dev_log_line \"PUT {Regex.Escape(api)}api/v1/customer/friends/requests/received/[-0-9a-f]+ 200\"", shown);
        // Back returns to the tools.
        Assert.Contains("main_screen_title \"Developer Mode\"", Last(shown));
    }

    [Fact]
    public async Task H3_TheDeviceLogsShowThePushTokenTheDeviceIsRegisteredWithUnderTheAppsPackage()
    {
        var signUp = SignedOutGolfer(out var email);
        using var device = new Device(email());
        var shown = await RunAsync(signUp, AccountTab(email), Until("more_developermode"), "tap more_developermode", "tap dev_devicelogs", Until("dev_log_row"), "quit");

        // The log-in registers the device (after the sign-up's sign-out unregistered it).
        var registered = await Locator.Get<CyleRa.Compete.Services.NotificationApi.IGNNotificationsAPI>().GetRegisteredDevices("com.cylera.compete");
        // The registration arrives after the log-in, so this polls every 100 ms for up to 15
        // seconds until the one device is active. Single throws if there is not exactly one app or
        // one device.
        for (var end = DateTime.UtcNow.AddSeconds(15); !registered.AppList.Single().DeviceList.Single().Active && DateTime.UtcNow < end; await Task.Delay(100))
        {
            registered = await Locator.Get<CyleRa.Compete.Services.NotificationApi.IGNNotificationsAPI>().GetRegisteredDevices("com.cylera.compete");
        }

        var app = Assert.Single(registered.AppList);
        Assert.Equal("com.cylera.compete", app.AppID);
        Assert.Contains($"dev_log_row \"Device Pushing Notification Token: {app.DeviceList.Single().PushToken}\"", shown);
    }

    /// <summary>Waits until the view of that id shows a text holding <paramref name="text"/>.</summary>
    private static Func<string> Shows(string id, string text) => Until(id, v => (v as TextView)?.Text?.Contains(text) == true);

    /// <summary>The recordings the phone keeps (the program runs once first, so its services exist when this test runs alone).</summary>
    private static async Task<int> SavedRecordings()
    {
        // Starting and quitting once creates the program's services before the count is read.
        await RunAsync("quit");
        return await Locator.Get<IDataRecordsService>().GetDataRecordCount();
    }

    private static List<string> Logs() => Locator.Get<ILogService>().GetLogs().GetAwaiter().GetResult();

    /// <summary>
    /// The settings a run starts with: the head's, with the golfer on the remote configuration's developer list (fetched again
    /// when a program ran before in this process), and the recording the device's motion follows (none: it lies still); the
    /// earlier settings come back after the run.
    /// </summary>
    private sealed class Device : IDisposable
    {
        /// <summary>
        /// CYLERA_DEVICE_SETTINGS is saved and restored here even though this class never sets it.
        /// </summary>
        private static readonly string[] Names = { "CYLERA_HEAD_SETTINGS", "CYLERA_DEVICE_SETTINGS", "CYLERA_DEVICE_MOTION" };
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the values from before
        /// this Device changed them.
        /// </summary>
        private readonly string[] before = Names.Select(Environment.GetEnvironmentVariable).ToArray();
        /// <summary>
        /// A fresh name for each instance, so two Devices never share one settings file.
        /// </summary>
        private readonly string settings = Path.Combine(Path.GetTempPath(), $"cylera-head-{Guid.NewGuid():N}.json");

        public Device(string developer, string motion = null)
        {
            // A copy of the head's settings in which the developer list holds only this golfer.
            var head = JObject.Parse(File.ReadAllText(HeadSettings.FilePath));
            head[HeadSettings.RemoteConfigKey]["BaseAppSettings"]["developer_mode_users"] = new JArray(developer);
            File.WriteAllText(settings, head.ToString());
            Environment.SetEnvironmentVariable("CYLERA_HEAD_SETTINGS", settings);
            // A null motion clears the variable, so the device lies still.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_MOTION", motion);
            // Fetched again so that a program that already ran in this process picks up the new
            // developer list.
            RefetchRemoteConfig();
        }

        public void Dispose()
        {
            for (var i = 0; i < Names.Length; i++)
            {
                // Restoring a value that was null removes the variable again.
                Environment.SetEnvironmentVariable(Names[i], before[i]);
            }

            // Fetched again so later tests see the head's own configuration before the temporary
            // file is deleted.
            RefetchRemoteConfig();
            File.Delete(settings);
        }
    }

    /// <summary>
    /// The head's requests to open the named screen (another area's) while the test runs, each with its argument.
    /// </summary>
    private sealed class Opens : IDisposable
    {
        private readonly string name;
        /// <summary>
        /// The factory that was registered before, or null if the name had none.
        /// </summary>
        private readonly Func<object, AndroidX.Fragment.App.Fragment> screen;

        public Opens(string name)
        {
            this.name = name;
            MainActivity.Screens.TryGetValue(name, out screen);
            // The replacement builds no fragment and returns null; the lock guards the list in
            // case an open comes from another thread.
            MainActivity.Screens[name] = argument =>
            {
                lock (Arguments)
                {
                    Arguments.Add(argument);
                }

                return null;
            };
        }

        public List<object> Arguments { get; } = new List<object>();

        public void Dispose()
        {
            // The earlier factory is put back, or the name is removed if it had none before, so
            // the map is left as it was found.
            if (screen != null)
            {
                MainActivity.Screens[name] = screen;
            }
            else
            {
                MainActivity.Screens.Remove(name);
            }
        }
    }
}
