using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Compete.DeepLinking.Services;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Droid.Screens.CoursePlay;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using Newtonsoft.Json.Linq;
using static OnHost;

/// <summary>
/// Jobs P1-P6: the Play tab and the course-play setup screens on the host, against the backend stand-in.
/// The device stands in New York: Harbor Pines Golf Club (1001) is the nearest course, Cedar Ridge Golf
/// Course (1002) is found by name.
/// </summary>
public class CoursePlayScreenJobs
{
    private const string RoundScoring = "Round Scoring";

    /// <summary>
    /// The round's screen once it holds its round (its title names the hole). Left before, its load runs on into the next
    /// program here, where it can write over the round that program starts: the next hole screen then never gets one.
    /// </summary>
    private static readonly Func<string> OnRound = Until("round_title", v => Text(v).StartsWith("Hole", StringComparison.Ordinal));

    [Fact]
    public async Task P1_CourseSelectListsTheNearestCoursesFindsOneByNameAndPicksIt()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_course_select", Until("play_course_row"), "type play_search_text Cedar",
            Until("play_search_heading", v => Text(v) == "Search Results"), TapText("play_course_row", "Cedar Ridge"), Until("play_setup_round"), "quit");

        // Nearest first, then the name's match; the pick is the setup's course and the screen closed.
        Assert.Contains("Nearest Courses", shown);
        Assert.Matches("play_search_heading \"Nearest Courses\"\\s+LinearLayout#play_search_results\\s+TextView#play_course_row \"Harbor Pines Golf Club", shown);
        Assert.Contains("play_search_heading \"Search Results\"", shown);
        Assert.Equal(1002, Locator.Get<IRoundSetupService>().SelectedGolfCourse.CourseId);
    }

    [Fact]
    public async Task P2_RoundSetupTakesTheSearchedCourseItsTeesAndHandicapScoring()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_course", v => Text(v).StartsWith("Harbor Pines")),
            "tap play_setup_course", Until("play_course_row"), "type play_search_text Cedar", Until("play_search_heading", v => Text(v) == "Search Results"),
            TapText("play_course_row", "Cedar Ridge"),
            Until("play_setup_course", v => Text(v).StartsWith("Cedar Ridge")), "tap play_setup_tees", Until("play_setup_pick"), "tap play_setup_pick#1",
            Until("play_setup_tees", v => Text(v).Contains("Gold")), "tap play_setup_handicap", "tap play_setup_pick#0",
            Until("play_setup_handicap", v => Text(v).EndsWith(TextResource.On)), Idle, "tap play_setup_games", Until("play_games_primary"), "quit");

        // The course's tees were offered; the choices went to the setup on the way to the side games.
        Assert.Contains("TextView#play_setup_pick \"Black\"", shown);
        Assert.Contains("TextView#play_setup_pick \"Silver\"", shown);
        var setup = Locator.Get<CyleRa.Compete.Services.CoursePlay.Interfaces.ICompeteRoundSetupService>();
        Assert.Equal((1002, "Gold", 100, 1), (setup.SelectedGolfCourse.CourseId, setup.SelectedMarker.Name, setup.HandicapPercentage, setup.StartingHole));
    }

    [Fact]
    public async Task P3_SideGamesWithAStakeAndAChallengeStartTheRoundWithBoth()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await ResultsScreenJobs.InCanada(() => RunAsync(new object[] { (Func<string>)RefetchRemoteConfig, signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_games",
            Until("play_game_row"), TapText("play_game_row", "Nassau"), Until("play_wager_amount"), "type play_wager_amount 5", Until("play_wager_total", v => Text(v).EndsWith("= 15")), "tap play_detail_add",
            Until("play_games_secondary"), TapText("play_game_row", "Stableford"), Until("play_wager_amount"), "tap play_detail_add",
            Until("play_games_selected", v => Text(v).Contains("Stableford")), Idle }.Concat(TapUntil("play_games_secondary", "play_challenge_row")).Concat(new object[] { TapText("play_challenge_row", "Stableford"),
            Until("play_create_save"), "tap play_create_more", "tap play_create_save", Until("play_challenges_selected", v => Text(v).Contains("Stableford")),
            Idle, "tap play_challenges_start", Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit" }).ToArray()));

        // Nassau staked 5 a stage over its three stages; Stableford's challenge made on the challenges screen (6, one stage).
        Assert.Contains("play_games_selected \"Nassau (Stableford): 15\\nStableford\"", shown);
        Assert.Contains("TextView#play_challenges_selected \"Nassau: 15\\nStableford: 6\"", shown);
        var round = await Locator.Get<IRoundScoringService>().GetRoundGame();
        var games = await Locator.Get<IGolfOutingsService>().GetSideGames(round.GolfOuting.GolfOutingId, round.GolfOutingRound.GolfOutingRoundId);
        Assert.Equal(new[] { "Nassau", "Stableford" }, games.Items.Select(g => g.SideGameTemplateName).OrderBy(n => n));
        var challenges = await ((IGamesChallengesProvider)ScoresGamesProviderFactory.Create(Locator.Get<IRoundScoringService>())).GetRoundSideGames(round.GolfOuting.GolfOutingId, round.GolfOutingRound.GolfOutingRoundId);
        Assert.Equal(new[] { 6m, 15m }, challenges.SideGames.Select(g => g.SideGameDetails.ChallengeResults.Single().Challenge.TotalBuyInAmount.Amount).OrderBy(a => a));
    }

    [Fact]
    public async Task P4_StartRoundFromThePlayTabLandsOnTheHoleScreenAndTheBackendHoldsTheRound()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_start",
            Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit");

        // The round is at the course the setup showed (the nearest, unless a course was picked before), with its Handicap Off kept (0).
        var round = await Locator.Get<IRoundScoringService>().GetRoundGame();
        Assert.Contains($"play_setup_course \"{round.GolfCourse.CourseName}\"", shown);
        var held = await Locator.Get<IGolfOutingsService>().GetGolfOutingRound(round.GolfOuting.GolfOutingId, round.GolfOutingRound.GolfOutingRoundId);
        Assert.Equal(new Guid((await Auth.GetUserProfileAsync()).Guid), Assert.Single(held.PlayerRounds).PlayerCustomerId);
        Assert.Matches("play_setup_handicap \"[^\"]*" + TextResource.Off + "\"", shown);
        Assert.Equal(0, (int)held.HandicapPercentage);
    }

    [Fact]
    public async Task P5_ASecondGolferJoinsThePublicRoundFromItsLinkAndLandsOnItsHoleScreen()
    {
        var ann = SignedOutGolfer(out var annEmail, "Ann");
        var bob = SignedOutGolfer(out var bobEmail, "Bob");
        string link = null;
        await RunAsync(ann, bob, PlayTab(annEmail), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_start",
            Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, (Func<string>)(() =>
            {
                // Ann makes her round public and shares its link (its QR code holds the same link); Bob signs in on his phone.
                Assert.True(OutingsUtil.ToggleRoundPublicAsync().GetAwaiter().GetResult());
                link = DeepLinkUtil.GetJoinUrlAsync().GetAwaiter().GetResult();
                SignIn(bobEmail());
                return "back";
            }), Until("play_setup_round"), (Func<string>)(() => "open " + link), Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit");

        var round = await Locator.Get<IRoundScoringService>().GetRoundGame();
        var held = await Locator.Get<IGolfOutingsService>().GetGolfOutingRound(round.GolfOuting.GolfOutingId, round.GolfOutingRound.GolfOutingRoundId);
        Assert.Equal(2, held.PlayerRounds.Count);
        Assert.Equal(new Guid((await Auth.GetUserProfileAsync()).Guid), held.PlayerRounds.Single(r => r.PlayerRoundId == round.UserRoundId).PlayerCustomerId);
    }

    [Fact]
    public async Task P6_AfterTheProgramIsStartedAgainThePlayTabResumesTheRound()
    {
        var signUp = SignedOutGolfer(out var email);
        await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_start",
            Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit");
        var started = await Locator.Get<IRoundScoringService>().GetRoundGame();
        // The program's services stay in this process: a started program holds no round in memory, only what the phone saved.
        Locator.Get<IRoundScoringService>().ResetRoundGame();

        var shown = await RunAsync(Until("play_resume"), "tap play_resume", Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit");

        Assert.Contains($"Button#play_resume \"Resume Round: {started.GolfCourse.CourseName}\"", shown);
        Assert.Equal(started.UserRoundId, (await Locator.Get<IRoundScoringService>().GetRoundGame()).UserRoundId);
    }

    [Fact]
    public async Task P2_WithoutLocationNoCourseIsNearAndStartingReportsTheMissingCourseOnTheScreen()
    {
        var signUp = SignedOutGolfer(out var email);
        Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", "Denied");
        string shown;
        try
        {
            shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_course", v => ((Android.Widget.TextView)v).Enabled), "tap play_setup_start",
                Until("play_setup_course", v => ((Android.Widget.TextView)v).Error != null), "tap play_setup_course", Until("play_search_empty"), "quit");
        }
        finally
        {
            // The golfer allows location again for the tests after.
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE", null);
            await Locator.Get<CyleRa.Compete.Device.Services.Interfaces.IDeviceLocationManager>().RequestAuthorization();
        }

        // The course row asks for a course and says so when the round is started; no round began.
        Assert.Contains($"play_setup_course \"{TextResource.SelectCourse}\" (error: {TextResource.SelectCourse})", shown);
        Assert.Contains($"play_search_empty \"{TextResource.ErrorMessageNoNearbyCourses}\"", shown);
        Assert.DoesNotContain(RoundScoring, shown);
        Assert.Null(await Locator.Get<IRoundScoringService>().GetRoundGame());
    }

    [Fact]
    public async Task P3_OutsideTheWageringRegionsGamesTakeNoStakeAndOnlyOneGameACategory()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_games",
            Until("play_game_row"), TapText("play_game_row", "Stroke Play"), Until("play_detail_add"), "tap play_detail_add", Until("play_games_selected", v => Text(v) == "Stroke Play"),
            TapText("play_game_row", "Nassau"), "quit");

        // No wager on the Play tab, the plain game sheet, no challenges; Nassau is refused beside Stroke Play; no row names a state.
        Assert.Contains("Button#play_wager [gone]", shown);
        Assert.DoesNotContain("play_wager_amount", shown);
        Assert.Contains("Button#play_games_secondary [gone]", shown);
        Assert.Contains("TextView#play_game_row [disabled] \"Nassau\"", shown);
        Assert.Contains("(nothing happens)", shown);
        Assert.DoesNotContain(shown.Split('\n'), l => l.Contains("play_game_row") && Enum.GetNames<SideGameItemStatus>().Any(l.Contains));
    }

    [Fact]
    public async Task P3_WithNoGamePickedTheSideGamesScreenSkipsThemAndStartsTheRound()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_games",
            Until("play_game_row"), Idle, "tap play_games_primary", Until("main_screen_title", v => Text(v) == RoundScoring), OnRound, "quit");

        Assert.Contains($"Button#play_games_primary \"{TextResource.SkipStartRound}\"", shown);
    }

    [Fact]
    public async Task P2_TheStartingHolePickedOnTheSetupIsWhereTheRoundStarts()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, PlayTab(email), "tap play_setup_round", Until("play_setup_tees", v => Text(v).Contains("yds")), Idle, "tap play_setup_starting_hole",
            TapText("play_setup_pick", "Hole 10"), Until("play_setup_starting_hole", v => Text(v).EndsWith("Hole 10")), "tap play_setup_start", Until("round_title", v => Text(v) == "Hole 10"), "quit");

        // The setup offered the round's 18 holes; the backend's player round starts at the pick.
        Assert.Contains("TextView#play_setup_pick \"Hole 18\"", shown);
        var round = await Locator.Get<IRoundScoringService>().GetRoundGame();
        var held = await Locator.Get<IGolfOutingsService>().GetGolfOutingRound(round.GolfOuting.GolfOutingId, round.GolfOutingRound.GolfOutingRoundId);
        Assert.Equal((byte?)10, Assert.Single(held.PlayerRounds).StartingHole);
    }

    [Fact]
    public async Task H2_WagerOnThePlayTabOpensThePoolsSignInAndSignedInThePoolsLanding()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await ResultsScreenJobs.InCanada(() => RunAsync((Func<string>)RefetchRemoteConfig, signUp, PlayTab(email), Until("play_wager"), Idle, "tap play_wager", Until("acct_pools_gamble"),
            AccountSettingsScreenJobs.AcceptPoolsTerms, Until("acct_pools_log_in"), "tap acct_pools_log_in",
            Until("acct_web_view", v => AccountSettingsScreenJobs.WebPage(v).StartsWith(CyleRa.Compete.Services.Pools.MELRONIXPoolsConstants.MELRONIXMagicUrl)), "quit"));

        // WAGER says what it is.
        Assert.Contains($"play_wager \"{TextResource.LandingViewWagerTitle}\\n{TextResource.LandingWagerDescription}\\n{TextResource.LandingWagerDetail}\"", shown);
    }

    /// <summary>
    /// The fresh golfer signs in through the app and opens the Play tab. The program's services stay in
    /// this process from one program to the next: the setup another test left is dropped, as a fresh
    /// phone has none.
    /// </summary>
    internal static Func<string> PlayTab(Func<string> email) => () =>
    {
        Locator.Get<IRoundSetupService>().ResetRoundSetup();
        SignIn(email());
        // The Play tab opened at the start, signed out: the golfer comes back to it signed in.
        Android.App.Instrumentation.Current.RunOnMainSync(() => MainActivity.Current.OpenScreen("feature_play", null, false));
        return "look";
    };

    /// <summary>Waits until the screen is not busy (a tap while it loads is not taken).</summary>
    internal static readonly Func<string> Idle = Wait(() => Views("play_busy").All(v => v.Visibility != Android.Views.ViewStates.Visible));

    /// <summary>Taps the first view of that id whose text holds the text (waiting for it).</summary>
    private static Func<string> TapText(string id, string text) => () =>
    {
        var command = "look";
        Wait(() =>
        {
            var index = Views(id).FindIndex(v => Text(v).Contains(text));
            command = $"tap {id}#{index}";
            return index >= 0;
        })();
        return command;
    };

    private static string Text(Android.Views.View view) => ((Android.Widget.TextView)view).Text;

    /// <summary>The views of that id in the top window, in the order the host counts them.</summary>
    private static List<Android.Views.View> Views(string id)
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var number = instrumentation.Application.Resources.GetIdentifier(id, "id", instrumentation.Application.PackageName);
        return Tree(instrumentation.Windows.Last().DecorView).Where(v => v.Id == number).ToList();
    }
}
