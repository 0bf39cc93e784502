using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using static OnHost;

/// <summary>
/// Jobs P7-P14 and S14: a round started through the app's services, then its screens on the host
/// (typed commands), against the backend stand-in.
/// </summary>
public class RoundScreenJobs
{
    /// <summary>
    /// Signs the golfer in, starts an 18-hole round at Harbor Pines through the app's round setup
    /// and scoring services (the Play tab's round setup does the same), and opens the round as the
    /// round start does; the command to run next.
    /// </summary>
    private static Func<string> StartedRound(Func<string> email, Action<ICompeteRoundSetupService> setUp = null) => () =>
    {
        SignIn(email());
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

    private static Func<string> Text(string id, string text) => Until(id, v => ((Android.Widget.TextView)v).Text == text);

    private static string Last(string shown) => shown.Substring(shown.LastIndexOf("----", StringComparison.Ordinal));

    private static RoundGame Game() => Locator.Get<IRoundScoringService>().GetRoundGame(true).GetAwaiter().GetResult();

    [Fact]
    public async Task P7_HoleScreenMovesBetweenHolesShowsParAndLengthAndFinishesOnTheLast()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, StartedRound(email), Text("round_title", "Hole 1"), "tap round_next", Text("round_title", "Hole 2"), Text("round_par", "5"),
            "tap round_prev", Text("round_title", "Hole 1"), "tap round_hole#17", Text("round_title", "Hole 18"), Until("round_finish"), "tap round_finish",
            Text("main_screen_title", "scores_games"), "quit");

        Assert.Contains("round_distance \"540 Yards\"", shown);
        var last18 = shown.Substring(shown.LastIndexOf("round_title \"Hole 18\"", StringComparison.Ordinal));
        Assert.Contains("round_next [gone]", last18);
    }
}
