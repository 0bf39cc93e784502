using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using static OnHost;

/// <summary>
/// Jobs P7-P14 and S14: a round started through the app's services (P9's on the Play tab), then its screens on
/// the host (typed commands), against the backend stand-in.
/// </summary>
public class RoundScreenJobs
{
    /// <summary>
    /// Signs the golfer in (who lets the app use the device's location, as its intro asks), starts an
    /// 18-hole round at Harbor Pines through the app's round setup and scoring services (the Play
    /// tab's round setup does the same), and opens the round as the round start does; the command
    /// to run next.
    /// </summary>
    private static Func<string> StartedRound(Func<string> email, Action<ICompeteRoundSetupService> setUp = null) => () =>
    {
        SignIn(email());
        Locator.Get<IDeviceLocationManager>().RequestAuthorization().GetAwaiter().GetResult();
        var setup = Locator.Get<ICompeteRoundSetupService>();
        var course = Locator.Get<IGolfCoursesService>().GetGolfCourseDetailAsync(1001, false).GetAwaiter().GetResult();
        setup.SelectedGolfCourse = course;
        setup.SelectedMarker = course.TeeMarkers.First();
        setup.RoundType = RoundType.Standard_18_Holes;
        setup.StartingHole = 1;
        setup.HandicapPercentage = 0;
        setup.GuestGolfers = new List<PlayerGroup>();
        setUp?.Invoke(setup);
        var scoring = Locator.Get<IRoundScoringService>();
        scoring.StartPlayerRound(setup, false).GetAwaiter().GetResult();
        Android.App.Instrumentation.Current.RunOnMainSync(() => Locator.Get<IRoundStartController>().ContinueToRoundScoring(RoundStartingView.GPS));
        return "look";
    };

    /// <summary>
    /// A guest, Sam, in the golfer's group from the start.
    /// </summary>
    private static void WithGuest(ICompeteRoundSetupService setup) => setup.GuestGolfers.Add(new PlayerGroup
    {
        GroupId = 0,
        Golfers = new List<RecentSocialInteractionProfileEntryBase> { new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = new OffPlatformContact { FirstName = "Sam", LastName = "Guest", Handicap = 0 } } },
    });

    internal static Func<string> Text(string id, string text, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => Until(id, v => ((Android.Widget.TextView)v).Text == text, line);

    /// <summary>
    /// The texts of the shown views of that id on the top window, in screen order.
    /// </summary>
    private static IList<string> Texts(string id)
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var number = instrumentation.Application.Resources.GetIdentifier(id, "id", instrumentation.Application.PackageName);
        return Tree(instrumentation.Windows.Last().DecorView).Where(v => v.Id == number && Shown(v) != null).Select(v => (v as Android.Widget.TextView)?.Text).ToList();
    }

    /// <summary>Waits until no view of that id is shown (a screen's busy indicator: its view model loaded).</summary>
    internal static Func<string> Gone(string id, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => Wait(() => Texts(id).Count == 0, line);

    /// <summary>Waits until the texts of that id pass the check.</summary>
    internal static Func<string> UntilTexts(string id, Func<IList<string>, bool> check, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => Wait(() => check(Texts(id)), line);

    private static RoundGame Game() => Locator.Get<IRoundScoringService>().GetRoundGame(true).GetAwaiter().GetResult();

    [Fact]
    public async Task P7_HoleScreenMovesBetweenHolesShowsParAndLengthAndFinishesOnTheLast()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, StartedRound(email), Text("round_title", "Hole 1"), "tap round_next", Text("round_title", "Hole 2"), Text("round_par", "5"),
            "tap round_prev", Text("round_title", "Hole 1"), "tap round_hole#17", Text("round_title", "Hole 18"), Until("round_finish"), "tap round_finish",
            Text("main_screen_title", "Scores and Games"), "quit");

        Assert.Contains("round_distance \"540 Yards\"", shown);
        var last18 = shown.Substring(shown.LastIndexOf("round_title \"Hole 18\"", StringComparison.Ordinal));
        Assert.Contains("round_next [gone]", last18);
    }

    [Fact]
    public async Task P8_TheGolfersRowsOpenTheInputWhichSavesStrokesAndPuttsForBothGolfers()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, StartedRound(email, WithGuest), UntilTexts("round_golfer", r => r.Count == 2), "tap round_golfer#0", Until("round_input_strokes"),
            "type round_input_strokes 5", "type round_input_putts 2", "tap round_input_save", UntilTexts("round_golfer", r => r.Count == 2 && r[0].Contains("  5  ")),
            "tap round_golfer#1", Until("round_input_strokes"), "type round_input_strokes 4", "type round_input_putts 1", "tap round_input_save", Text("round_title", "Hole 2"), "quit");

        // The input opened on par with two putts; both golfers' holes are on the backend.
        Assert.Contains("round_input_info \"Hole 1  \u2022  Par 4", shown);
        var holes = Game().GolfOutingRound.PlayerRounds.OrderBy(r => r.PlayerCustomerId == null).Select(r => r.GetRoundHole(1)).ToList();
        Assert.Equal(new[] { (5, (byte?)2), (4, (byte?)1) }, holes.Select(h => ((int)h.GrossStrokes, h.Putts)));
    }

    [Fact]
    public async Task P4_AGuestWithNoHandicapStartsTheRoundInTheGolfersGroup()
    {
        var signUp = SignedOutGolfer(out var email);
        await RunAsync(signUp, StartedRound(email, setup => setup.GuestGolfers.Add(new PlayerGroup
        {
            GroupId = 0,
            Golfers = new List<RecentSocialInteractionProfileEntryBase> { new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = new OffPlatformContact { FirstName = "Sam", LastName = "Guest" } } },
        })), UntilTexts("round_golfer", r => r.Count == 2), "quit");

        Assert.Equal(2, Game().GolfOutingRound.PlayerRounds.Count);
    }

    /// <summary>
    /// A round started on the Play tab's setup (after the setup steps given, else at once), the guest Sam Guest added on Manage
    /// Golfers, and the hole screen's Scorecard: the scores and games' scorecard, its round summary
    /// closed. 18 holes with out and in: a golfer's row has 20 cells, the guest's row follows.
    /// </summary>
    internal static object[] Scorecard(Func<string> email, object[] setup = null) =>
        new object[] { CoursePlayScreenJobs.PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => v.Says("yds")), CoursePlayScreenJobs.Idle }
            .Concat(setup ?? new object[] { "tap play_setup_start" }).Concat(ManageGolfers).Concat(new object[]
            {
                "tap round_manage_add_golfer", Until("round_friends_add_guest"), "tap round_friends_add_guest", Until("round_friends_form_first"), "type round_friends_form_first Sam",
                "type round_friends_form_last Guest", $"type round_friends_form_email sam.{Guid.NewGuid():N}@example.com", "tap round_friends_form_add",
                UntilTexts("round_friends_selected_golfer", r => r.Count == 1), "tap round_friends_done", UntilTexts("round_manage_golfer", r => r.Count == 2),
                "back", Text("round_title", "Hole 1"), "tap round_scorecard", Until("res_summary_players"), "back", UntilTexts("round_card_score", r => r.Count == 40), Gone("round_card_busy"),
            }).ToArray();

    [Fact]
    public async Task P9_TheRoundsScorecardTakesATypedScoreAtMostTwelveThenQuickInputScoresTheNextHoles()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(new object[] { signUp }.Concat(Scorecard(email)).Concat(new object[]
        {
            "tap round_card_quick", "tap round_card_score#0", Until("round_input_strokes"), "type round_input_strokes 15", Text("round_input_strokes", "12"), "tap round_input_save",
            UntilTexts("round_card_score", r => r.Count == 40 && r[0] == "12"), Gone("round_card_busy"), "tap round_card_score#20", Until("round_card_keypad"), "tap round_card_key#4", "tap round_card_key#3",
            "tap round_card_quick", UntilTexts("round_card_total", r => r.Count == 2 && r[1] == "9"), "quit",
        }).ToArray());

        // The typed 15 showed as the 12 kept; quick input went on along the guest's holes; the scorecard read the saved scores.
        var scores = Texts(Last(shown), "round_card_score");
        Assert.Equal(new[] { "12", "5", "4" }, new[] { scores[0], scores[20], scores[21] });
        var rounds = Game().GolfOutingRound.PlayerRounds.OrderBy(r => r.PlayerCustomerId == null).ToList();
        Assert.Equal(new int?[] { 12, 5, 4 }, new[] { rounds[0].GetRoundHole(1)?.GrossStrokes, rounds[1].GetRoundHole(1)?.GrossStrokes, rounds[1].GetRoundHole(2)?.GrossStrokes }.Select(g => (int?)g));
    }

    /// <summary>
    /// The texts of the views of that id in a printed screen.
    /// </summary>
    private static IList<string> Texts(string screen, string id) =>
        screen.Split('\n').Where(l => l.TrimStart().Contains("#" + id + " ")).Select(l => l.Substring(l.IndexOf('"') + 1).TrimEnd('"')).ToList();

    /// <summary>The device stand-in's position (and barometer reading, hPa) from now on; nulls: back to its settings.</summary>
    private static void Device(string latitude, string longitude, string pressure = null)
    {
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", latitude);
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", longitude);
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PRESSURE", pressure);
    }

    private static int Number(string text) => int.TryParse(text, out var value) ? value : -1;

    [Fact]
    public async Task P10_HoleScreenReadsTheGreensDistancesFromTheDevicesPositionWithTheWindAndAltitude()
    {
        // Hole 1's tee at Harbor Pines, where the barometer reads 1005 hPa (the course's weather: 1017 hPa at sea level).
        var signUp = SignedOutGolfer(out var email);
        var fromTee = 0;
        Device("39.4021", "-74.5893", "1005");
        try
        {
            var shown = await RunAsync(signUp, StartedRound(email), Until("round_gps_front", v => (fromTee = Number(((Android.Widget.TextView)v).Text)) > 0), (Func<string>)(() =>
            {
                // The golfer walks half way up the hole.
                Device("39.40334", "-74.58795", "1005");
                return "look";
            }), Until("round_gps_front", v => Number(((Android.Widget.TextView)v).Text) is var front && front > 0 && front < fromTee * 3 / 4),
                Until("round_altitude", v => Number(((Android.Widget.TextView)v).Text.Split(' ')[0]) > 0), "quit");

            var last = Last(shown);
            Assert.InRange(Number(Texts(last, "round_gps_front").Single()), fromTee / 2 - 30, fromTee / 2 + 10);
            Assert.Contains("round_wind \"", last);
            Assert.Contains(" SW\"", Texts(last, "round_wind").Single() + "\"");
            Assert.Equal("109 Yards", Texts(last, "round_altitude").Single());
        }
        finally
        {
            Device(null, null);
        }
    }

    /// <summary>
    /// Waits for the alert's action of that title (a sheet's button, or an alert's own) and taps it;
    /// what the alert says goes to <paramref name="seen"/>.
    /// </summary>
    private static Func<string> TapAction(string title, List<string> seen = null) => () =>
    {
        Android.Views.View action = null;
        Wait(() =>
        {
            var views = Tree(Android.App.Instrumentation.Current.Windows.Last().DecorView).ToList();
            action = views.OfType<Android.Widget.Button>().FirstOrDefault(b => b.Text == title && Shown(b) != null);
            seen?.AddRange(action == null ? Enumerable.Empty<string>() : views.OfType<Android.Widget.TextView>().Select(v => v.Text));
            return action != null;
        })();
        return "tap " + action.Id;
    };

    [Fact]
    public async Task P11_RoundSettingsFromTheOptionsSwitchToMetresAndAutomaticScoringAndTheHoleShowsMetres()
    {
        var signUp = SignedOutGolfer(out var email);
        try
        {
            var shown = await RunAsync(signUp, StartedRound(email), Text("round_title", "Hole 1"), Until("round_distance", v => ((Android.Widget.TextView)v).Text.EndsWith("Yards")), "tap round_options",
                TapAction(CyleRa.Compete.Util.TextResource.Settings), UntilTexts("round_settings_unit", r => r.Count == 2), Gone("round_settings_busy"), "tap round_settings_unit#1",
                UntilTexts("round_settings_unit", r => r.Count == 2 && r[1].StartsWith("\u2713")), Gone("round_settings_busy"), "tap round_settings_auto_scoring", Until("round_settings_auto_scoring", v => ((Android.Widget.Switch)v).Checked),
                "back", Until("round_distance", v => ((Android.Widget.TextView)v).Text.EndsWith("Meters")), "quit");

            Assert.Contains("round_settings_unit \"\u2713 Yards\"", shown);
            var settings = Locator.Get<IRoundSettingsService>();
            await settings.LoadRoundSettings();
            Assert.Equal((UnitOfMeasure.Metric, true), (settings.RoundSettings.Unit, settings.RoundSettings.AutoScoringEnabled));
        }
        finally
        {
            // The settings stay on the phone: the next golfer's round starts as a first round does.
            await Locator.Get<IRoundSettingsService>().PerformOperation(s => (s.Unit, s.AutoScoringEnabled) = (UnitOfMeasure.Imperial, false));
        }
    }

    /// <summary>
    /// A driver swing recorded in the front right pocket (one of 006's swing templates), then rest, written as a
    /// data recording for the device's motion (the host's "motion" command plays it); its length in seconds.
    /// </summary>
    private static (string Path, double Seconds) SwingRecording()
    {
        var assembly = typeof(CyleRa.Compete.DataProcessing.Detectors.GolfSwingDetector).Assembly;
        using var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(n => n.EndsWith("01-SwingData-FrontRightPocket-Driver.txt"))));
        var rows = reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries).Skip(3)
            .Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToList();
        rows = rows.Concat(Enumerable.Repeat(rows[^1], 30)).ToList();
        var start = DateTime.UtcNow;
        var recording = new CyleRa.Compete.DataRecording.Models.DataRecord
        {
            Data = rows.Select((v, i) => new CyleRa.Compete.Device.Data.Models.DeviceData
            {
                Time = start.AddSeconds(i * 0.05),
                Movement = new CyleRa.Compete.Device.Data.Models.MovementData { Acceleration = new CyleRa.Compete.Library.Acceleration { X = v[0], Y = v[1], Z = v[2] }, Rotation = new CyleRa.Compete.Library.Rotation { X = v[3], Y = v[4], Z = v[5] } },
            }).ToList(),
        };
        var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"cylera-swing-{Guid.NewGuid():N}.json");
        System.IO.File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(recording));
        return (path, rows.Count * 0.05);
    }

    [Fact]
    public async Task P12_WithAutomaticScoringTheHoleScreenScoresTheSwingsBetweenTeeAndGreen()
    {
        var signUp = SignedOutGolfer(out var email);
        var swing = SwingRecording();
        var swung = DateTime.MaxValue;
        Func<CyleRa.Compete.Device.Data.Models.DeviceData> latest = () => Locator.Get<CyleRa.Compete.Device.Data.Interfaces.IDeviceDataService>().LatestData;
        var at = default(CyleRa.Compete.Library.Coordinate);

        // The golfer walks to a point of hole 1 between tee (0) and green (1); the device's next frames carry it.
        Func<string> WalkTo(double f) => () =>
        {
            var feature = Locator.Get<IRoundGameManager>().GetHoleFeature(1);
            var (tee, green) = (feature.TeeBox.GetCoordinate(), feature.GreenCenter.GetCoordinate());
            at = CyleRa.Compete.Library.Coordinate.Create(tee.Latitude + f * (green.Latitude - tee.Latitude), tee.Longitude + f * (green.Longitude - tee.Longitude));
            Device(at.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture), at.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return "look";
        };
        var arrived = Wait(() => latest()?.Location is { } l && CyleRa.Compete.Library.Coordinate.GetDistance(l.Coordinate, at) < 2);
        // The golfer swings, the device in their pocket, and the frames of the whole swing are taken.
        Func<string> Swing = () =>
        {
            swung = DateTime.UtcNow.AddSeconds(swing.Seconds + 0.3);
            return "motion " + swing.Path;
        };
        var taken = Wait(() => latest()?.Time > swung);
        try
        {
            var shown = await RunAsync(signUp, (Func<string>)(() =>
            {
                // The golfer turned automatic scoring on in an earlier round's settings.
                SignIn(email());
                Locator.Get<IRoundSettingsService>().PerformOperation(s => s.AutoScoringEnabled = true).GetAwaiter().GetResult();
                return "look";
            }), StartedRound(email), Text("round_title", "Hole 1"), WalkTo(0), arrived, Swing, taken, WalkTo(0.5), arrived, Swing, taken,
                WalkTo(1), arrived, WalkTo(1.6), arrived, Text("round_title", "Hole 2"), "quit");

            // The scored hole moved the screen on; the backend holds the two strokes.
            Assert.Equal(2, (int?)Game().PlayerRound.GetRoundHole(1)?.GrossStrokes);
        }
        finally
        {
            Device(null, null);
            System.IO.File.Delete(swing.Path);
            await Locator.Get<IRoundSettingsService>().PerformOperation(s => s.AutoScoringEnabled = false);
        }
    }

    /// <summary>The hole screen's options sheet, then its manage-golfers action.</summary>
    internal static readonly object[] ManageGolfers = { Text("round_title", "Hole 1"), "tap round_options", TapAction(CyleRa.Compete.Util.TextResource.ManageGolfers), UntilTexts("round_manage_golfer", r => r.Count >= 1) };

    [Fact]
    public async Task P13_ManageGolfersAddsATypedGuestThenMovesThemToASecondGroup()
    {
        var signUp = SignedOutGolfer(out var email);
        var guest = $"sam.{Guid.NewGuid():N}@example.com";
        var shown = await RunAsync(new object[] { signUp, StartedRound(email) }.Concat(ManageGolfers).Concat(new object[]
        {
            "tap round_manage_add_golfer", Until("round_friends_add_guest"), "tap round_friends_add_guest", Until("round_friends_form_first"),
            "type round_friends_form_first Sam", "type round_friends_form_last Guest", "type round_friends_form_email " + guest, "type round_friends_form_handicap 12.5", "tap round_friends_form_add",
            UntilTexts("round_friends_selected_golfer", r => r.Contains("Sam Guest  (Guest)")), "tap round_friends_done", UntilTexts("round_manage_golfer", r => r.Count == 2),
            "tap round_manage_golfer#1", TapAction(CyleRa.Compete.Util.TextResource.ChangeGroup), UntilTexts("round_change_group_group", r => r.Count == 2), "tap round_change_group_group#1",
            TapAction(CyleRa.Compete.Util.TextResource.AreYouSureChangeGroupConfirm), UntilTexts("round_manage_group", r => r.Count == 2), "quit",
        }).ToArray());

        // The form's text is styled (its HTML is not shown); the guest joined the golfer's group, then moved to a group of their own.
        Assert.Contains("round_friends_form_description \"Enter guest details below or add from contacts\"", shown);
        Assert.Contains("round_change_group_group \"\u2713 Group One  2 player(s)\"", shown);
        var groups = Game().GolfOutingRound.PlayerRounds.GroupBy(r => r.GolfOutingInfo.GolfOutingRoundTeeGroupId).ToList();
        Assert.Equal(2, groups.Count);
        Assert.Contains(groups, g => g.Single().PlayerEmailAddress == guest || g.Single().FirstName == "Sam");
    }

    /// <summary>The contact the phone's contact picker hands back (the device stand-in's settings); nulls: none.</summary>
    private static void PickedContact(string given, string family, string email)
    {
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PICKED_CONTACT_GIVEN_NAME", given);
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PICKED_CONTACT_FAMILY_NAME", family);
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PICKED_CONTACT_EMAIL", email);
    }

    [Fact]
    public async Task S14_ThePickerAddsAFriendAndAGuestFromThePhonesContactsToTheGroup()
    {
        var friend = "Friend" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out var theirEmail, friend);
        var me = SignedOutGolfer(out var email);
        var rita = $"rita.{Guid.NewGuid():N}@example.com";
        PickedContact("Rita", "Contact", rita);
        try
        {
            var shown = await RunAsync(new object[] { them, me, (Func<string>)(() =>
            {
                Befriend(email(), theirEmail());
                return "look";
            }), StartedRound(email) }.Concat(ManageGolfers).Concat(new object[]
            {
                "tap round_manage_add_golfer", UntilTexts("round_friends_golfer", r => r.Any(n => n.Contains(friend))), On("tap", "round_friends_golfer", v => v.Says(friend)),
                UntilTexts("round_friends_golfer", r => r.Any(n => n.Contains(friend) && n.EndsWith("\u2713"))), "tap round_friends_add_guest", Until("round_friends_form_contacts"), "tap round_friends_form_contacts",
                Until("round_friends_form_email", v => ((Android.Widget.TextView)v).Text == rita), "tap round_friends_form_add", UntilTexts("round_friends_selected_golfer", r => r.Count == 2),
                "tap round_friends_done", UntilTexts("round_manage_golfer", r => r.Count == 3), "quit",
            }).ToArray());

            // The picker listed the friend and filled the guest form from the contact; both joined the golfer's group.
            Assert.Contains("round_friends_form_first \"Rita\"", shown);
            var rounds = Game().GolfOutingRound.PlayerRounds;
            Assert.Equal(3, rounds.Count);
            Assert.Single(rounds.Select(r => r.GolfOutingInfo.GolfOutingRoundTeeGroupId).Distinct());
            Assert.Contains(rounds, r => r.FirstName == "Rita" && r.PlayerCustomerId == null);
            Assert.Contains(rounds, r => r.LastName == friend && r.PlayerCustomerId != null);
        }
        finally
        {
            PickedContact(null, null, null);
        }
    }

    [Fact]
    public async Task P14_EndingWithHolesUnscoredIsReportedThenExitWithoutSavingEndsTheRound()
    {
        var signUp = SignedOutGolfer(out var email);
        var alert = new List<string>();
        var shown = await RunAsync(signUp, StartedRound(email), Text("round_title", "Hole 1"), "tap round_options", TapAction(CyleRa.Compete.Util.TextResource.EndRound),
            TapAction(CyleRa.Compete.Util.TextResource.EndRoundActionExitWithoutSaving, alert), Text("main_screen_title", "Play"), "quit");

        // No hole had strokes: the screen said so and offered to finish scoring; the round is over, unsaved.
        Assert.Contains(CyleRa.Compete.Util.TextResource.EndRoundMessageCasualMainPlayerScoringIncomplete, alert);
        Assert.Contains(CyleRa.Compete.Util.TextResource.EndRoundActionFinishScoring, alert);
        Assert.False(await Locator.Get<IRoundScoringService>().IsScoringRound());
        Assert.DoesNotContain("round_title", Last(shown));
    }

    [Fact]
    public async Task P14_EndingAFullyScoredRoundAsksNothingAndOpensTheScorecard()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, StartedRound(email), Text("round_title", "Hole 1"), (Func<string>)(() =>
        {
            // Every hole scored (as the golfer's inputs do), then the round is ended from its options.
            var manager = Locator.Get<IRoundGameManager>();
            var mine = manager.RoundGame.PlayerRound.PlayerRoundId;
            manager.UpdateScoresAsync(new ScoreUpdateRequest { HoleScores = Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = mine, HoleNumber = h, Strokes = 4, Putts = 2 }).ToList() }).GetAwaiter().GetResult();
            return "tap round_options";
        }), TapAction(CyleRa.Compete.Util.TextResource.EndRound), Text("main_screen_title", "Scores and Games"),
            // The scorecard shows the round once its loads (which write the round to the phone) have ended.
            Until("round_card_total"), Gone("round_card_busy"), Gone("res_sg_busy"), "quit");

        // No prompt came between; the round waits on the scorecard to be saved.
        Assert.DoesNotContain(CyleRa.Compete.Util.TextResource.EndRoundActionExitWithoutSaving, shown);
        Assert.True(await Locator.Get<IRoundScoringService>().IsScoringRound());
    }

    [Fact]
    public async Task S14_AGuestWhoseEmailIsAlreadyPickedIsRefusedOnTheGuestForm()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(new object[] { signUp, StartedRound(email) }.Concat(ManageGolfers).Concat(new object[]
        {
            "tap round_manage_add_golfer", Until("round_friends_add_guest"), "tap round_friends_add_guest", Until("round_friends_form_first"),
            "type round_friends_form_first Sam", "type round_friends_form_last Guest", "type round_friends_form_email sam@example.com", "tap round_friends_form_add",
            UntilTexts("round_friends_selected_golfer", r => r.Count == 1), "tap round_friends_add_guest", Until("round_friends_form_first"),
            "type round_friends_form_first Sue", "type round_friends_form_last Other", "type round_friends_form_email SAM@example.com", "tap round_friends_form_add",
            Until("round_friends_form_email", v => ((Android.Widget.TextView)v).Error != null), "quit",
        }).ToArray());

        // The form stayed open saying why; only the first guest is picked.
        var last = Last(shown);
        Assert.Contains("(error: This e-mail is already in the group.)", last);
        Assert.Single(Texts(last, "round_friends_selected_golfer"));
    }

    [Fact]
    public async Task S14_ReopenedThePickerListsTheRoundsGuestAmongTheRecentGolfersWithTheirHandicapZeroed()
    {
        var signUp = SignedOutGolfer(out var email);
        var guest = $"sam.{Guid.NewGuid():N}@example.com";
        var shown = await RunAsync(new object[] { signUp, StartedRound(email) }.Concat(ManageGolfers).Concat(new object[]
        {
            "tap round_manage_add_golfer", Until("round_friends_add_guest"), "tap round_friends_add_guest", Until("round_friends_form_first"),
            "type round_friends_form_first Sam", "type round_friends_form_last Guest", "type round_friends_form_email " + guest, "type round_friends_form_handicap 12.5", "tap round_friends_form_add",
            UntilTexts("round_friends_selected_golfer", r => r.Count == 1), "tap round_friends_done", UntilTexts("round_manage_golfer", r => r.Count == 2),
            "tap round_manage_add_golfer", UntilTexts("round_friends_golfer", r => r.Contains("Sam Guest  (Guest) \u2713")), "quit",
        }).ToArray());

        // The guest came with 12.5 and is listed, picked (in the group), among the recent golfers; the picker zeroed their handicap.
        Assert.Contains("round_friends_header \"" + CyleRa.Compete.Util.TextResource.FriendSelectionRecentHeader + "\"", Last(shown));
        var contacts = Locator.Get<ICustomerOffPlatformContactService>();
        var contact = Game().GolfOuting.PlayerListPaginated.Items.Single(p => p.EmailAddress == guest).OffPlatformContactId.Value;
        for (var end = DateTime.UtcNow.AddSeconds(10); (await contacts.GetOffPlatformContactByIdAsync(contact)).Handicap != 0 && DateTime.UtcNow < end;)
        {
            await Task.Delay(50);
        }

        Assert.Equal(0m, (await contacts.GetOffPlatformContactByIdAsync(contact)).Handicap);
    }
}
