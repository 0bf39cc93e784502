/*
 * Drives the app's competition screens end to end. Each test first builds golfers as deferred
 * sign-up steps. It then seeds competitions through the app's own services while a chosen golfer
 * is signed in, and feeds RunAsync a chain of commands and wait conditions. Afterwards it checks
 * the captured screen text, split on its "----" separators, and the stored competition. A step is
 * either a plain command string or a Func<string> computed when it is read, so a value set in an
 * earlier step, such as a competition's codes, can be used by a later one. Tests that set device
 * environment variables clear them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using static OnHost;

/// <summary>
/// Jobs C1-C14: the competition screens on the host (typed commands), against the backend stand-in;
/// golfers sign up through the app, competitions a job starts from are made with the app's setup service.
/// </summary>
public class CompetitionScreenJobs
{
    /// <summary>
    /// The first tap on android:button1 dismisses the alert raised by going on with an empty title,
    /// which is why the message is expected in shown before the real title is typed.
    /// </summary>
    [Fact]
    public async Task C1_TheWizardCreatesAPrivateCompetitionListedOnTheCompetitionsTab()
    {
        // Golfer returns the sign-up step and fills email through the out parameter, so the
        // address can be read later by SignedIn and the seeding steps.
        var host = Golfer(out var email, "Host");
        // The "N" format gives 32 hex digits with no dashes, and [..6] keeps the first six, so
        // repeated runs against the same backend get distinct titles that Single can pick out.
        var title = "Sunday Medal " + Guid.NewGuid().ToString("N")[..6];
        // Both tee marker fields are set to White through their sheets before moving on. Waiting
        // for the detail header proves the wizard opened the new competition before back returns
        // to the list.
        var shown = await RunAsync(host, SignedIn(email, "tap tab_competitions"), Until("comp_new"), "tap comp_new", UntilText("comp_type", "Private"), On("tap", "comp_type", v => v.Says("Private")),
            Until("comp_course_query"), "type comp_course_query harbor", UntilText("comp_course_row", "Harbor Pines"), "tap comp_course_row", Until("comp_item_notes"),
            "type comp_item_notes Lift, clean and place.", "tap comp_detail_next", Until("android:button1"), "tap android:button1", "type comp_item_title " + title,
            "tap comp_item_marker", TapSheet("White"), "tap comp_item_marker#1", TapSheet("White"), "tap comp_detail_next", Until("comp_confirm_create"),
            "tap comp_confirm_create", UntilText("comp_detail_header", title), "back", UntilText("comp_row", title), "quit");

        // The empty name was reported; the competition is listed, as the wizard set it.
        Assert.Contains("Please enter a valid competition title.", shown);
        // Mine reads competitions for whoever is signed in, so this relies on the host still being
        // signed in after the run. Single fails if the title is missing or appears twice.
        var created = (await Mine()).Single(c => c.Title == title);
        Assert.Equal(CompetitionVisibility.Private, created.CompetitionVisibility);
        // A private competition must have been given a join code; the test does not care what its
        // value is.
        Assert.False(string.IsNullOrEmpty(created.JoinCode));
        // Only "harbor" was typed into the course query, so this checks that the picked row
        // resolved to the full course name.
        Assert.Equal("Harbor Pines Golf Club", created.Courses.Single().CourseName);
        // The marker chosen in the wizard is expected on the first division as its only course
        // marker.
        Assert.Equal("White", created.Divisions[0].CourseMarkers.Single().MarkerName);
        // The text typed into the notes field is stored under the Rules note type.
        Assert.Equal("Lift, clean and place.", created.CompetitionNotes[CompetitionNoteType.Rules]);
    }

    /// <summary>
    /// Here the course comes from the device location rather than a typed search. The first create
    /// is tapped before a name is entered, so the setup screen's refusal appears in shown.
    /// </summary>
    [Fact]
    public async Task C2_TheSetupScreenCreatesACompetitionAtTheNearestCourse()
    {
        var host = Golfer(out var email, "Host");
        var title = "Club Cup " + Guid.NewGuid().ToString("N")[..6];
        // The golfer stands at Cedar Ridge and lets the app use the device's location.
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", "40.0352");
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", "-105.2211");
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", "Granted");
        string shown;
        try
        {
            // OpenScreen is wrapped in Typed so the command is computed when the step is read,
            // after SignedIn has signed the host in.
            shown = await RunAsync(host, SignedIn(email, null), Typed(() => OpenScreen("setup_competition")), UntilText("comp_setup_course", "Cedar Ridge"), "tap comp_setup_create", Until("android:button1"),
                "tap android:button1", "type comp_setup_name " + title, "type comp_setup_rules Net stroke play.", "tap comp_setup_create", UntilText("comp_detail_header", title), "quit");
        }
        finally
        {
            // Setting each variable to null removes it from the process environment, so later
            // tests run without a device location.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", null);
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", null);
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", null);
        }

        // Create without a name was refused on the screen; then the competition was made at Cedar Ridge.
        Assert.Contains("Unable to Setup Competition", shown);
        var created = (await Mine()).Single(c => c.Title == title);
        // The course the screen picked is checked by its id, not by the name shown in the row.
        Assert.Equal(1002, created.Courses.Single().CourseId);
        Assert.Equal("Net stroke play.", created.CompetitionNotes[CompetitionNoteType.Rules]);
    }

    /// <summary>
    /// Seeds 21 current and 20 past competitions so that both lists fill a page of 20. The current
    /// list's second page then holds one row, and the past list's second page is empty, which ends
    /// its paging.
    /// </summary>
    [Fact]
    public async Task C3_TheCompetitionsTabListsCurrentAndPastCompetitionsAPageAtATime()
    {
        var host = Golfer(out var email, "Host");
        var shown = await RunAsync(host, SignedIn(email, () =>
        {
            // Each pass makes one competition that stays current and one that is closed at once,
            // so that it counts as past.
            for (var i = 0; i < 20; i++)
            {
                Create("Week " + i);
                // The close is awaited synchronously because the seeding step is a Func<string>
                // that must finish before it returns its command.
                Locator.Get<ICompetitionsService>().CloseCompetitionAsync(Create("Done " + i).CompetitionId).GetAwaiter().GetResult();
            }

            // This is the 21st current competition, the one that should only show after
            // comp_more_current is tapped.
            Create("Week 20");
            return "tap tab_competitions";
        }), Until("comp_more_current"), Until("comp_more_past"), "tap comp_more_current", Wait(() => Count("comp_row") == 21 && Count("comp_more_current") == 0),
            "tap comp_more_past", Wait(() => Count("comp_more_past") == 0), "tap tab_account", Until("more_mycompetitions"), "tap more_mycompetitions",
            Wait(() => Count("comp_row") == 20 && Count("comp_past_row") == 20), "quit");

        // A page of 20 of each; the current's next page holds the 21st, the past's next is empty and ends its paging;
        // the more menu's My Competitions lists them too.
        var pages = shown.Split("----");
        // The pattern keeps its trailing space, so longer ids that start with comp_row are not
        // counted. The first snapshot must hold a full page of each list with both more buttons
        // present.
        Assert.Contains(pages, p => Occurrences(p, "Button#comp_row ") == 20 && Occurrences(p, "Button#comp_past_row ") == 20 && p.Contains("comp_more_current") && p.Contains("comp_more_past"));
        // After both more taps, current has 20+1=21 rows, past stays at 20, and no id starting
        // with comp_more_ is left on screen.
        Assert.Contains(pages, p => Occurrences(p, "Button#comp_row ") == 21 && Occurrences(p, "Button#comp_past_row ") == 20 && !p.Contains("comp_more_"));
        // The last snapshot must be the My Competitions screen reached from the account tab.
        Assert.Contains("main_screen_title \"My Competitions\"", Last(shown));
    }

    /// <summary>
    /// Every competition sits at one course and starts on a different day, so the order and paging
    /// of the results can be predicted. The 22nd lands on the third page of ten.
    /// </summary>
    [Fact]
    public async Task C4_SearchNearbyPagesThroughTheCompetitionsWithinTheDistanceSetAndTheFormatFilterFindsTheStablefordOne()
    {
        var seeker = Golfer(out var seekerEmail, "Seeker");
        var host = Golfer(out var email, "Host");
        var title = "Lakeside Stableford " + Guid.NewGuid().ToString("N")[..6];
        // The golfer is in Milwaukee, 73 mi from Lakeside Links, where 23 competitions start a day apart; the 22nd is Stableford.
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", "43.0389");
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", "-87.9065");
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", "Granted");
        string shown;
        try
        {
            shown = await RunAsync(seeker, host, SignedIn(email, () =>
            {
                // Days 1 to 23 give 23 competitions. Each starts at midnight UTC on its day and
                // lasts six hours.
                for (var day = 1; day <= 23; day++)
                {
                    // Course 1003 replaces the default course. The set callback runs after
                    // Create's own settings, so its dates and format win.
                    Create(day == 22 ? title : "Lakeside Day " + day, course: 1003, set: s =>
                    {
                        s.Configuration.StartDateTimeUtc = DateTime.UtcNow.Date.AddDays(day);
                        s.Configuration.EndDateTimeUtc = s.Configuration.StartDateTimeUtc.AddHours(6);
                        s.SelectedGameFormat = day == 22 ? GameFormat.Stableford : GameFormat.Stroke;
                    });
                }

                // The host seeds the competitions and the seeker then runs the search, so the
                // results are seen by a golfer who entered none of them.
                SignIn(seekerEmail());
                // The default 50 mi filter must show comp_search_none. At 100 mi the three more
                // taps load 10, 20 and then 23 results, and the last tap removes the more button.
                // The list pattern [var only] then requires exactly one Stableford result with the
                // title.
                return "tap tab_competitions";
            }), "tap comp_search_open", UntilText("comp_filter", "50 mi"), Until("comp_search_none"), "tap comp_filter#0", Until("comp_filter_from"), "type comp_filter_from 100", "tap comp_filter_apply",
                Wait(() => Count("comp_result") == 10), "tap comp_result_more", Wait(() => Count("comp_result") == 20), "tap comp_result_more", Wait(() => Count("comp_result") == 23),
                "tap comp_result_more", Wait(() => Count("comp_result_more") == 0), "tap comp_filter#4", TapSheet("Stableford"), Wait(() => Texts("comp_result") is [var only] && only.Contains(title)), "quit");
        }
        finally
        {
            // Clears the location so the tests that follow start without one.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_LATITUDE", null);
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_LONGITUDE", null);
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", null);
        }

        // 50 mi found none; 100 mi all 23, ten a page, the Stableford one on the third; the Stableford filter found it alone.
        Assert.Contains("Lakeside Links at Monona", Last(shown));
    }

    /// <summary>
    /// A place that cannot be found must show "Location not found". A competition's search code
    /// entered in the same field must open that competition, and a real place name must lead to a
    /// search around it.
    /// </summary>
    [Fact]
    public async Task C5_SearchByCodeOpensTheCompetitionAndByPlaceFindsItNearby()
    {
        var seeker = Golfer(out var seekerEmail, "Seeker");
        var host = Golfer(out var email, "Host");
        var title = "Shore Classic " + Guid.NewGuid().ToString("N")[..6];
        // Assigned inside the seeding step and read by the later Typed step. A plain string would
        // be built before the competition exists.
        CompetitionDetail created = null;
        // The search code is typed in lower case, so this step only passes if the place query
        // finds a competition's code regardless of its case.
        var shown = await RunAsync(seeker, host, SignedIn(email, () =>
        {
            created = Create(title);
            SignIn(seekerEmail());
            return "tap tab_competitions";
        }), "tap comp_area_open", Until("comp_place_query"), "type comp_place_query Nowhere Town", UntilText("comp_empty", "Location not found"),
            Typed(() => "type comp_place_query " + created.CompetitionSearchCode.ToLowerInvariant()), UntilText("comp_place_competition", title), "tap comp_place_competition",
            UntilText("comp_detail_header", title), "back", "type comp_place_query Egg Harbor", UntilText("comp_place_row", "Egg Harbor"), "tap comp_place_row#0",
            UntilText("comp_result", title), "quit");

        // An unknown place was reported; the place search opened the search around Egg Harbor.
        Assert.Contains("Location not found", shown);
        // The search screen must name Egg Harbor as the place it searched around.
        Assert.Contains("comp_search_place \"Egg Harbor", shown);
    }

    /// <summary>
    /// The same private competition is seen first by its host and then by a visitor opened through
    /// its search code.
    /// </summary>
    [Fact]
    public async Task C6_TheDetailPageOffersTheHostEditAndCancelAndAVisitorTheJoin()
    {
        var visitor = Golfer(out var visitorEmail, "Visitor");
        var host = Golfer(out var email, "Host");
        var title = "Midweek Medal " + Guid.NewGuid().ToString("N")[..6];
        CompetitionDetail created = null;
        // TapSheet matches a sheet button's exact text, so "Cancel" is a different button from
        // "Cancel Competition". It closes the More sheet and leaves the competition open for the
        // visitor.
        var shown = await RunAsync(visitor, host, SignedIn(email, () =>
        {
            created = Create(title, CompetitionVisibility.Private);
            return "tap tab_competitions";
        }), UntilText("comp_row", title), On("tap", "comp_row", v => v.Says(title)), UntilText("comp_status", "More"), On("tap", "comp_status", v => v.Says("More")), TapSheet("Cancel"), SignedIn(visitorEmail, null),
            Typed(() => OpenScreen("competition_details", created.CompetitionSearchCode)), Until("comp_detail_primary", v => ((TextView)v).Text == "Join Competition"), "quit");

        // The host: share code and password, the rules, Edit and Cancel under More; the visitor: Join, no password.
        var pages = shown.Split("----");
        // The first snapshot with comp_detail_edit is the host's detail page.
        var hostPage = pages.First(p => p.Contains("comp_detail_edit"));
        // The share line joins the search code and join code with a middle dot, and only the host
        // sees it.
        Assert.Contains($"ID: {created.CompetitionSearchCode} · Password: {created.JoinCode}", hostPage);
        // The notes text comes from Create, which gives every seeded competition the same notes.
        Assert.Contains("Play it down.", hostPage);
        // Sheet buttons carry the ids 1, 2 and so on in order, which is also how TapSheet finds
        // them.
        Assert.Contains(pages, p => p.Contains("Button#1 \"Edit Competition\"") && p.Contains("Button#2 \"Cancel Competition\""));
        // The last snapshot belongs to the visitor, who must see neither the password nor the edit
        // control.
        Assert.DoesNotContain("Password:", Last(shown));
        Assert.DoesNotContain("comp_detail_edit", Last(shown));
    }

    /// <summary>
    /// The wrong code's alert is dismissed with android:button1 before Join is tried again. The
    /// right code is typed in lower case, so it must be accepted regardless of case.
    /// </summary>
    [Fact]
    public async Task C7_AWrongJoinCodeIsReportedAndTheRightOneJoinsAfterTheGenderCheck()
    {
        var golfer = Golfer(out var golferEmail, "Golfer");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var shown = await RunAsync(golfer, host, SignedIn(email, () =>
        {
            created = Create("Members Bounce " + Guid.NewGuid().ToString("N")[..6], CompetitionVisibility.Private);
            SignIn(golferEmail());
            // The detail screen is opened by CompetitionId here, where C6 uses the search code.
            return OpenScreen("competition_details", created.CompetitionId);
        }), Until("comp_detail_primary", v => ((TextView)v).Text == "Join Competition"), "tap comp_detail_primary", Until("comp_detail_code"), "type comp_detail_code nope",
            "tap comp_detail_code_ok", Until("android:button1"), "tap android:button1", "tap comp_detail_primary", Until("comp_detail_code"),
            Typed(() => $"type comp_detail_code {created.JoinCode.ToLowerInvariant()}"), "tap comp_detail_code_ok", Until("comp_join_confirm"), "tap comp_join_confirm",
            Until("comp_registered_message"), UntilExact("comp_status", "Registered"), "quit");

        Assert.Contains("Wrong Join Code", shown);
        // The Male gender set by Golfer is what the join confirmation asks the golfer to check.
        Assert.Contains("Your gender is set to Male", shown);
        // Create does not enter the host, so the single active entry in the first division is the
        // golfer's.
        Assert.Equal(1, (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries);
    }

    /// <summary>
    /// The golfer joins through the service, so the screen opens already on Registered. They leave
    /// through the More sheet and two confirmations. The host then signs in during the same run and
    /// cancels, and Wait polls the backend until the status changes.
    /// </summary>
    [Fact]
    public async Task C8_AGolferLeavesThenTheHostCancels()
    {
        var golfer = Golfer(out var golferEmail, "Golfer");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var shown = await RunAsync(golfer, host, SignedIn(email, () =>
        {
            created = Create("Friday Fourball " + Guid.NewGuid().ToString("N")[..6]);
            SignIn(golferEmail());
            // Join runs while the golfer is signed in, so the entry belongs to that golfer.
            Join(created);
            return OpenScreen("competition_details", created.CompetitionId);
        }), UntilExact("comp_status", "Registered"), On("tap", "comp_status", v => v.Says("More")), TapSheet("Leave Competition"), Until("android:button1"), "tap android:button1",
            Until("android:message", v => ((TextView)v).Text.Contains("successfully left")), "tap android:button1", UntilExact("comp_status", "Not Registered"),
            SignedIn(email, null), Typed(() => OpenScreen("competition_details", created.CompetitionId)), UntilText("comp_status", "More"), On("tap", "comp_status", v => v.Says("More")), TapSheet("Cancel Competition"), Until("android:button1"), "tap android:button1",
            Wait(() => Fetch(created.CompetitionId).GetAwaiter().GetResult().CompetitionStatus == CompetitionStatus.Cancelled), "quit");

        Assert.Contains("Are you sure?", shown);
        // After the leave, the first division has no active entries even though the competition
        // was cancelled afterwards.
        Assert.Equal(0, (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries);
    }

    /// <summary>
    /// The app writes the shares and intents it raises to the file named by
    /// CYLERA_DEVICE_ACTIVITY_LOG, and the assertions read that file after the run.
    /// </summary>
    [Fact]
    public async Task C9_AfterJoiningTheGolferAddsToTheCalendarBooksATeeTimeSharesAndStartsTheRound()
    {
        var golfer = Golfer(out var golferEmail, "Golfer");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        // GetTempFileName creates an empty file, so the Wait that reads it never fails for a
        // missing file.
        var log = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", log);
        try
        {
            await RunAsync(golfer, host, SignedIn(email, () =>
            {
                // The start is placed five minutes in the past, so once joined the primary button
                // must offer Start Round.
                created = Create("Twilight Skins " + Guid.NewGuid().ToString("N")[..6], started: true);
                SignIn(golferEmail());
                return OpenScreen("competition_details", created.CompetitionId);
            }), Until("comp_detail_primary", v => ((TextView)v).Text == "Join Competition"), "tap comp_detail_primary", Until("comp_join_confirm"), "tap comp_join_confirm",
                Until("comp_registered_calendar"), "tap comp_registered_calendar", "tap comp_registered_book", "tap comp_registered_close", On("tap", "comp_status", v => v.Says("Share")),
                Wait(() => File.ReadAllText(log).Contains("share:")), Until("comp_detail_primary", v => ((TextView)v).Text == "Start Round"), "tap comp_detail_primary",
                Until("main_screen_title", v => ((TextView)v).Text == "Round Setup"), "quit");
        }
        finally
        {
            // Removes the log path so later tests do not write to this file.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", null);
        }

        // The share named the code, the calendar got the event (its name and times), the browser the tee times; Start Round went on to the round's setup.
        var recorded = File.ReadAllText(log);
        Assert.Contains($"find the competition use the following code {created.CompetitionSearchCode}", recorded);
        Assert.Contains($"intent extra title: {created.Title}", recorded);
        // The stored times have no kind. SpecifyKind marks them as UTC so that ToLocalTime
        // converts them, and the minute-level format matches how the log writes calendar times.
        Assert.Contains($"intent extra beginTime: {DateTime.SpecifyKind(created.StartTimeUtc, DateTimeKind.Utc).ToLocalTime():yyyy-MM-dd HH:mm}", recorded);
        Assert.Contains($"intent extra endTime: {DateTime.SpecifyKind(created.EndTimeUtc, DateTimeKind.Utc).ToLocalTime():yyyy-MM-dd HH:mm}", recorded);
        Assert.Contains("intent: android.intent.action.VIEW https://www.teetimes.example/tee-times/", recorded);
    }

    /// <summary>
    /// Capacity 1 is out of range, and its alert is dismissed before 12 is entered and saved again.
    /// </summary>
    [Fact]
    public async Task C10_TheHostRenamesACompetitionAndLowersItsCapacity()
    {
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var title = "Spring Stroke Play " + Guid.NewGuid().ToString("N")[..6];
        var shown = await RunAsync(host, SignedIn(email, () =>
        {
            // The seeded title is what the edit form must show first, which proves the form loaded
            // before anything is typed over it.
            created = Create("Spring Stroke");
            return OpenScreen("competition_details", created.CompetitionId);
        }), Until("comp_detail_edit"), "tap comp_detail_edit", Until("comp_item_title", v => ((TextView)v).Text == "Spring Stroke"), "type comp_item_title " + title,
            "type comp_item_golfers 1", "tap comp_edit_save", Until("android:button1"), "tap android:button1", "type comp_item_golfers 12", "tap comp_edit_save",
            UntilText("comp_detail_header", title), "quit");

        // Too few golfers were refused on the screen; the second save kept the changes.
        Assert.Contains("The number of golfers must be between 2 and", shown);
        var edited = await Fetch(created.CompetitionId);
        // Comparing a tuple checks title and capacity in one assertion, and both sides are cast to
        // short? so their element types agree.
        Assert.Equal((title, (short?)12), (edited.Title, (short?)edited.Divisions[0].Capacity));
    }

    /// <summary>
    /// The rival joins from the empty board of a running competition. The host then joins, sees
    /// both rows, marks the rival as a favourite and opens a row's scorecard.
    /// </summary>
    [Fact]
    public async Task C11_AGolferJoinsFromTheEmptyLeaderboardThenTheHostSeesBothMarksAFavouriteAndOpensAScorecard()
    {
        var rival = Golfer(out var rivalEmail, "Rival");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var shown = await RunAsync(rival, host, SignedIn(email, () =>
        {
            // started makes the competition live, so the board can be opened and joined at once.
            created = Create("Club Championship " + Guid.NewGuid().ToString("N")[..6], started: true);
            SignIn(rivalEmail());
            // The leaderboard is opened directly while the rival is signed in, and its empty state
            // offers comp_board_join.
            return OpenScreen("live_leaderboard", created.CompetitionId);
        }), Until("comp_board_join"), "tap comp_board_join", Until("comp_join_confirm"), "tap comp_join_confirm", UntilText("comp_board_row", "R. Golfer"), SignedIn(email, () =>
        {
            // The host is entered through the service, so the board holds two golfers without
            // going through the join screens again.
            Join(created);
            return OpenScreen("competition_details", created.CompetitionId);
        }), UntilText("comp_status", "Leaderboard"), On("tap", "comp_status", v => v.Says("Leaderboard")), Wait(() => Count("comp_board_row") == 2), On("tap", "comp_board_favourite", v => v.Says("R. Golfer"), rowOf: "comp_board_row"),
            UntilText("comp_section", "MY FAVORITES"), "tap comp_board_row#0", Until("main_screen_title", v => ((TextView)v).Text != "Leaderboard"), "quit");

        // Both golfers are on the board; the rival is the host's favourite; a row opened the scorecard.
        var board = shown.Split("----").Last(p => p.Contains("MY FAVORITES"));
        // Three rows means both golfers on the full board plus the rival repeated under MY
        // FAVORITES.
        Assert.Equal(3, Occurrences(board, "Button#comp_board_row "));
        // Only the text between MY FAVORITES and FULL LEADERBOARD is searched, so the rival must
        // appear in the favourites section itself.
        Assert.Contains("R. Golfer", board.Substring(board.IndexOf("MY FAVORITES", StringComparison.Ordinal)).Split("FULL LEADERBOARD")[0]);
        // Tapping a board row must have left the Leaderboard screen.
        Assert.DoesNotContain("main_screen_title \"Leaderboard\"", Last(shown));
    }

    /// <summary>
    /// The cheat joins without scoring, so closing warns of missing scores. Disqualifying must mark
    /// the row DQ before the end of the competition is confirmed.
    /// </summary>
    [Fact]
    public async Task C12_TheHostDisqualifiesAnEntrantThenClosesTheFinishedCompetition()
    {
        var cheat = Golfer(out var cheatEmail, "Cheat");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var title = "Autumn Cup " + Guid.NewGuid().ToString("N")[..6];
        var shown = await RunAsync(cheat, host, SignedIn(email, () =>
        {
            // It ends two seconds after the cheat joins; scorecards are due at the end.
            created = Create(title, started: true, endsIn: TimeSpan.FromSeconds(2));
            SignIn(cheatEmail());
            Join(created);
            SignIn(email());
            // 2500 ms is longer than the two-second window, so by the time the list shows, the
            // competition has ended and offers Review.
            Task.Delay(2500).Wait();
            return "tap tab_competitions";
        }), UntilText("comp_row_action", "Review"), On("tap", "comp_row_action", v => v.Says(title), rowOf: "comp_row"), UntilText("comp_close_row", "Cheat"),
            "tap comp_close_more", TapSheet("Disqualify Player"), Until("android:button1"), "tap android:button1", UntilText("comp_close_row", "DQ"), "tap comp_close_end", Until("android:button1"),
            "tap android:button1", Until("comp_detail_items"), UntilText("comp_detail_header", title), "quit");

        // Closing warned of the missing scores; the cheat is out and the competition completed.
        Assert.Contains("Not All Scores Submitted", shown);
        var closed = await Fetch(created.CompetitionId);
        Assert.Equal(CompetitionStatus.Completed, closed.CompetitionStatus);
        // Reads page 1 of up to 10 entries in the first division. Single holds because only the
        // cheat entered.
        var entries = await Locator.Get<ICompetitionEntriesService>().GetAllCompetitionEntriesAsync(created.CompetitionId, created.Divisions[0].DivisionId, 1, 10, null);
        Assert.True(entries.Items.Single().IsDisqualified);
    }

    /// <summary>
    /// Invites go to a friend from the list and to one email address, and the same address entered
    /// again in upper case must be refused. Two pending invites then exist, and the email one is
    /// revoked.
    /// </summary>
    [Fact]
    public async Task C13_TheHostInvitesAFriendAndAnEmailThenRevokesTheEmail()
    {
        var friend = Golfer(out var friendEmail, "Friend");
        var host = Golfer(out var email, "Host");
        CompetitionDetail created = null;
        var shown = await RunAsync(friend, host, SignedIn(email, () =>
        {
            // The friendship is made before the competition, so the friend appears in
            // comp_invite_row.
            Befriend(email(), friendEmail());
            created = Create("Invitational " + Guid.NewGuid().ToString("N")[..6], CompetitionVisibility.Private);
            return OpenScreen("competition_details", created.CompetitionId);
        }), Until("comp_detail_invites"), "tap comp_detail_invites", Until("comp_invites_invite"), "tap comp_invites_invite", UntilText("comp_invite_row", "Friend"),
            On("tap", "comp_invite_row", v => v.Says("Friend")), "tap comp_invite_by_email", "type comp_invite_email guest@example.com", "tap comp_invite_email_add",
            "tap comp_invite_by_email", "type comp_invite_email GUEST@example.com", "tap comp_invite_email_add", Until("comp_invite_email", v => ((TextView)v).Error != null),
            "tap comp_invite_send", Until("comp_invites_pending"), "tap comp_invites_pending", Wait(() => Count("comp_invited") == 2), On("tap", "comp_invited_more", v => v.Says("guest@"), rowOf: "comp_invited"),
            TapSheet("Revoke Invite"), Until("android:button1"), "tap android:button1", Wait(() => Count("comp_invited") == 1), "quit");

        // A second entry of the address was refused; the friend's invite is left.
        Assert.Contains("That address is on the list already.", shown);
        // Only pending invites are read, so the revoked email invite must no longer be counted.
        var invites = await Locator.Get<ICompetitionInvitesService>().GetCompetitionInvitesAsync(created.CompetitionId, 1, 10, InviteStatus.Pending);
        Assert.Equal("Friend", invites.Items.Single().InviteeCustomer.FirstName);
    }

    /// <summary>
    /// Both invites go to the guest's address through the service. The badge must count 2, then 1
    /// after a decline, and accepting the other opens its details for a join without a code.
    /// </summary>
    [Fact]
    public async Task C14_TheInvitesTabCountsTheInvitesDeclinesOneAndOpensTheOtherToJoin()
    {
        var guest = Golfer(out var guestEmail, "Guest");
        var host = Golfer(out var email, "Host");
        CompetitionDetail first = null, second = null;
        var shown = await RunAsync(guest, host, SignedIn(email, () =>
        {
            first = Create("Invite One " + Guid.NewGuid().ToString("N")[..6], CompetitionVisibility.Private);
            second = Create("Invite Two " + Guid.NewGuid().ToString("N")[..6], CompetitionVisibility.Private);
            foreach (var c in new[] { first, second })
            {
                // Each invite is sent synchronously inside the seeding step, once per competition.
                Locator.Get<ICompetitionInvitesService>().SendCompetitionInvitesAsync(c.CompetitionId, new SendCompetitionInviteRequest { EmailAddresses = new List<string> { guestEmail() } }).GetAwaiter().GetResult();
            }

            SignIn(guestEmail());
            // The guest signs in only after both invites exist, so the badge can show 2 on
            // arrival.
            return "tap tab_invites";
        }), Until("main_invites_badge", v => ((TextView)v).Text == "2"), Wait(() => Count("comp_invitation") == 2),
            On("tap", "comp_invitation_decline", v => v.Says(first.Title), rowOf: "comp_invitation"), Wait(() => Count("comp_invitation") == 1),
            Until("main_invites_badge", v => ((TextView)v).Text == "1"), "tap comp_invitation_accept", UntilText("comp_detail_header", "Invite Two"), Until("comp_detail_primary", v => ((TextView)v).Text == "Join Competition"),
            "tap comp_detail_primary", Until("comp_join_confirm"), "tap comp_join_confirm", UntilExact("comp_status", "Registered"), "quit");

        // The invite let the guest join the private competition without its code.
        Assert.Equal(InviteStatus.Declined, (await Locator.Get<ICompetitionInvitesService>().GetCompetitionInviteReceivedAsync(first.CompetitionId)).Status);
        // Both stored statuses are read after the run: the declined first invite and the accepted
        // second.
        Assert.Equal(InviteStatus.Accepted, (await Locator.Get<ICompetitionInvitesService>().GetCompetitionInviteReceivedAsync(second.CompetitionId)).Status);
    }

    /// <summary>
    /// Signs a fresh male golfer up through the app (joining asks for a gender), then out; the command to run next.
    /// </summary>
    private static Func<string> Golfer(out Func<string> email, string firstName)
    {
        // The lower-cased first name plus 32 hex digits makes every address unique, so each test
        // works with fresh accounts.
        var address = $"{firstName.ToLowerInvariant()}.{Guid.NewGuid():N}@example.com";
        // The address is exposed as a Func so it matches how SignedIn and the seeding steps take
        // email.
        email = () => address;
        return () =>
        {
            // Male gender and a full profile are set at sign-up. The gender is what the join check
            // in C7 reports.
            Auth.CreateUserAsync(address, Password, new UserProfile { FirstName = firstName, LastName = "Golfer", Gender = CyleRa.Mobile.Models.Enumerations.Gender.Male, Address = new UserProfileAddress { City = "Austin", StateProvinceCode = "TX", Country = "US" } }, null).GetAwaiter().GetResult();
            // Runs while the new account is still authenticated, before the session is dropped.
            Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(false).GetAwaiter().GetResult();
            // Signing out leaves each test to sign its golfers in explicitly, through SignedIn or
            // SignIn.
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "look";
        };
    }

    /// <summary>Signs the golfer in, then runs the next step (a command, or the step giving one; none: "look").</summary>
    private static Func<string> SignedIn(Func<string> email, object next) => () =>
    {
        SignIn(email());
        // A string is returned as it is, and a Func<string> runs only after sign-in, so its
        // seeding acts as that golfer. Null or any other type gives "look", so SignedIn(email,
        // null) only signs in.
        return next as string ?? (next as Func<string>)?.Invoke() ?? "look";
    };

    /// <summary>The command a step computes when it is read.</summary>
    private static Func<string> Typed(Func<string> command) => command;

    /// <summary>Waits until a row of that id shows the text.</summary>
    private static Func<string> UntilText(string id, string text) => Wait(() => Texts(id).Any(t => t.Contains(text)));

    /// <summary>Waits until a row of that id shows exactly the text.</summary>
    private static Func<string> UntilExact(string id, string text) => Wait(() => Texts(id).Contains(text));

    /// <summary>Waits for an alert sheet (buttons 1, 2, ... in order), then taps its button with the text.</summary>
    private static Func<string> TapSheet(string text) => () =>
    {
        // Polls until one of the sheet buttons 1 to 9 has exactly the text, because Contains on a
        // list compares whole strings.
        Wait(() => Enumerable.Range(1, 9).Any(n => Texts(n.ToString()).Contains(text)))();
        // The lowest-numbered matching button is tapped, by its number as the id.
        return "tap " + Enumerable.Range(1, 9).First(n => Texts(n.ToString()).Contains(text));
    };

    /// <summary>The texts of the shown views of that id in the top window, in order.</summary>
    private static List<string> Texts(string id)
    {
        var texts = new List<string>();
        // The views are read inside RunOnMainSync, and the results are collected into texts, which
        // is returned after the block finishes.
        Instrumentation.Current.RunOnMainSync(() =>
        {
            // A numeric id is used as the view id directly, which is how the sheet buttons are
            // found. Any other id is looked up as an id resource of the app's package, and
            // GetIdentifier gives 0 when the name is unknown.
            var number = int.TryParse(id, out var n) ? n : Instrumentation.Current.Application.Resources.GetIdentifier(id, "id", Instrumentation.Current.Application.PackageName);
            // Only the last window is searched, and only views that Shown passes and that are
            // TextViews, in tree order.
            texts.AddRange(Tree(Instrumentation.Current.Windows.Last().DecorView).Where(v => v.Id == number && Shown(v) != null).OfType<TextView>().Select(t => t.Text));
        });
        return texts;
    }

    private static int Count(string id) => Texts(id).Count;

    /// <summary>
    /// Counts non-overlapping matches from how much shorter the text gets once they are removed.
    /// For "ab ab" and "ab" that is (5-1)/2=2. part must not be empty.
    /// </summary>
    private static int Occurrences(string text, string part) => (text.Length - text.Replace(part, string.Empty).Length) / part.Length;

    /// <summary>
    /// A competition at Harbor Pines (or another course) made with the app's setup service by the golfer signed in.
    /// </summary>
    private static CompetitionDetail Create(string title, CompetitionVisibility visibility = CompetitionVisibility.Public, bool started = false, TimeSpan? endsIn = null, int course = 1001, Action<ICompetitionSetupService> set = null)
    {
        // The setup service is reset before any field is set, so choices left by an earlier Create
        // or wizard run do not carry over.
        var setup = Locator.Get<ICompetitionSetupService>();
        setup.ResetCompetitionSetup();
        setup.SelectedVisibility = visibility;
        // The course is fetched by id, 1001 by default, and becomes the only selected course.
        setup.SelectedGolfCourses = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse> { Locator.Get<IGolfCoursesService>().GetGolfCourseAsync(course).GetAwaiter().GetResult() };
        setup.Configuration.Title = title;
        setup.Configuration.Notes = "Play it down.";
        // Both tee markers are White, which is what C1's wizard also picks.
        setup.Configuration.MaleTeeMarker = setup.Configuration.FemaleTeeMarker = "White";
        if (started)
        {
            // Only the start moves. The end is left to the setup service unless endsIn or set
            // changes it.
            setup.Configuration.StartDateTimeUtc = DateTime.UtcNow.AddMinutes(-5);
        }

        // The property pattern unwraps the nullable, so nothing here runs when endsIn is null.
        if (endsIn is { } end)
        {
            setup.Configuration.EndDateTimeUtc = DateTime.UtcNow + end;
            // Zero cutoffs keep entry open up to the end, and scorecards are due at the end
            // itself.
            setup.Configuration.EntryCutoffMinutes = setup.Configuration.SubmissionCutoffMinutes = 0;
        }

        // set runs last, so it can override anything above.
        set?.Invoke(setup);
        // The service is awaited synchronously because Create is called from seeding steps that
        // must return a command.
        return setup.CreateCompetition().GetAwaiter().GetResult();
    }

    /// <summary>
    /// Always enters the first division with the competition's join code, for public and private
    /// competitions alike.
    /// </summary>
    private static void Join(CompetitionDetail c) =>
        Locator.Get<ICompetitionEntriesService>().CreateCompetitionEntryAsync(c.CompetitionId, c.Divisions[0].DivisionId, new EnterCompetitionRequest { JoinCode = c.JoinCode }).GetAwaiter().GetResult();

    /// <summary>
    /// The detail lookup takes an int, so the long id is cast.
    /// </summary>
    private static Task<CompetitionDetail> Fetch(long id) => Locator.Get<ICompetitionsService>().GetCompetitionDetailAsync((int)id);

    /// <summary>The signed-in golfer's current competitions.</summary>
    private static Task<List<CompetitionDetail>> Mine() =>
        Locator.Get<ICompetitionLookupService>().GetMyCompetitionsAsync(new CompetitionLookupQuery { Page = 1, RecordsPerPage = 50, Scope = CompetitionScope.CurrentOrFuture });
}
