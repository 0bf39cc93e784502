using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using static OnHost;

// The host runs one program at a time in this process (static Locator and settings): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Job D9: the watch's program on the host beside the phone's, the two on the watch link.
/// </summary>
public class WatchScreenJobs
{
    /// <summary>
    /// The phone's program listens on its own free port, named before the first phone program of
    /// this process starts its watch service.
    /// </summary>
    static WatchScreenJobs()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("CYLERA_WATCH_LINK_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        listener.Stop();
    }

    [Fact]
    public async Task D9_QuickPlayOnTheWatchScoresAHoleThatThePhoneShowsAndARestartedWatchOpensTheRoundOnItsNextHole()
    {
        var golfer = SignedOutGolfer(out var email, "Wrist");
        string card = null, board = null, resumed = null;
        await RunAsync(golfer, (Func<string>)(() =>
        {
            SignIn(email());
            using (var watch = WatchProgram.Start())
            {
                watch.Until("watch_quick_primary \"Quick Play\"");
                watch.Send("tap watch_quick_primary");
                watch.Until("android:button1 \"Continue\"");
                watch.Send("tap android:button1");
                watch.Until("watch_course_row \"");
                watch.Send("tap watch_course_row#0");
                watch.Until("watch_tee_row \"");
                watch.Send("tap watch_tee_row#0");
                watch.Until("watch_hole_1");
                watch.Send("tap watch_hole_1");
                watch.Until("watch_round_hole \"Hole 1\"");
                watch.Send("tap watch_round_scorecard");
                watch.Until("watch_card_hole \"HOLE 1 ");
                watch.Send("tap watch_card_hole#0");
                watch.Until("watch_input_strokes");
                watch.Send("type watch_input_strokes 5");
                watch.Send("tap watch_input_save");
                card = watch.Until("  5\"");
                watch.Send("back");
                watch.Until("watch_round_hole \"Hole 2\"");
                watch.Send("tap watch_round_leaderboard");
                board = watch.Until("android:title");
            }

            // Restarted during the round, the watch opens it on its current hole (the scored first took it on to the second).
            using var restarted = WatchProgram.Start();
            restarted.Until("watch_quick_primary \"Resume Round\"");
            restarted.Send("tap watch_quick_primary");
            resumed = restarted.Until("watch_round_hole \"Hole ");
            return "look";
        }), "quit");

        // The card shows the hole's five strokes; a quick round has no competition, so its leaderboard says so.
        Assert.Contains("watch_card_hole \"HOLE 1  PAR 4  5\"", card);
        Assert.Contains("+1  OUT 5  IN 0  TOT 5\"", card);
        Assert.Contains("\"Unable to get the competition leaderboard\"", board);
        Assert.DoesNotContain("watch_board_row \"", board);
        Assert.Contains("watch_round_hole \"Hole 2\"", resumed);

        // The phone's round is the watch's: the hole's strokes are on it.
        var round = await Locator.Get<IRoundScoringService>().GetRoundGame(true);
        Assert.Equal(5, round.PlayerRound.Holes.Single(h => h.HoleNumber == 1).GrossStrokes);
    }

    [Fact]
    public async Task D9_WithNoGolferSignedInOnThePhoneTheWatchAsksForTheSignInUntilThereIsOne()
    {
        var golfer = SignedOutGolfer(out var email);
        string before = null, after = null;
        await RunAsync(golfer, (Func<string>)(() =>
        {
            using var watch = WatchProgram.Start();
            before = watch.Until("watch_home_message \"Sign in");
            SignIn(email());
            // Quick play, with a round to resume when the phone still holds an earlier test's round.
            after = watch.Until("watch_quick_initials \"UG\"");
            return "look";
        }), "quit");

        Assert.DoesNotContain("watch_quick_primary", before);
        Assert.Contains("watch_quick_primary", after);
    }

    [Fact]
    public async Task D9_AWatchStartedBeforeThePhoneReachesQuickPlayOnceThePhoneIsUpAndTheGolferSignsIn()
    {
        // The phone's program may be up since an earlier test: the watch looks for the phone at a port of its own, where
        // the phone's side comes up later (a relay to the phone's program's link).
        var phonePort = Environment.GetEnvironmentVariable("CYLERA_WATCH_LINK_PORT");
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var phoneSide = new TcpListener(IPAddress.Loopback, ((IPEndPoint)free.LocalEndpoint).Port);
        free.Stop();
        Environment.SetEnvironmentVariable("CYLERA_WATCH_LINK_PORT", ((IPEndPoint)phoneSide.LocalEndpoint).Port.ToString());
        using var watch = WatchProgram.Start();
        Environment.SetEnvironmentVariable("CYLERA_WATCH_LINK_PORT", phonePort);
        var before = watch.Until("android:title \"An unexpected error has occurred.\"");
        var golfer = SignedOutGolfer(out var email);
        var linked = new TaskCompletionSource();
        string after = null;
        await RunAsync((Func<string>)(() =>
        {
            phoneSide.Start();
            _ = Task.Run(async () =>
            {
                using var toWatch = await phoneSide.AcceptTcpClientAsync();
                using var toPhone = new TcpClient();
                await toPhone.ConnectAsync(IPAddress.Loopback, int.Parse(phonePort));
                linked.SetResult();
                await Task.WhenAny(toWatch.GetStream().CopyToAsync(toPhone.GetStream()), toPhone.GetStream().CopyToAsync(toWatch.GetStream()));
            });
            return "look";
        }), golfer, (Func<string>)(() =>
        {
            linked.Task.Wait(TimeSpan.FromSeconds(10));
            SignIn(email());
            after = watch.Until("watch_quick_initials \"UG\"");
            return "look";
        }), "quit");
        phoneSide.Stop();

        // Before the phone was up the watch could not ask for the golfer; then the phone's sign-in reached it.
        Assert.DoesNotContain("watch_quick_primary", before);
        Assert.Contains("watch_quick_primary", after);
    }
}
