using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Droid.Screens.Results;
using CyleRa.Compete.Features.CoursePlay.ViewModels;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;
using Java.Interop;
using static OnHost;

/// <summary>
/// Jobs P15-P21: a finished round's confirmation and posting, sharing, scores and games, the side-game leaderboard,
/// challenge results and payouts, the stats and the round summary, on the head's screens on the host. The round is
/// set up and played through the app's services (the setup, golfer and scoring screens are other areas'), or, for
/// P15 and P19's buy-in, from the Play tab and typed on the round's scorecard.
/// </summary>
public class ResultsScreenJobs
{
    /// <summary>The quick keypad's keys for those strokes, in order.</summary>
    private static IEnumerable<object> Keys(params int[] strokes) => strokes.Select(n => (object)$"tap round_card_key#{n - 1}");

    /// <summary>Quick mode off (the typed scores go to the backend), then the scorecard's Save Round once it has loaded them, until the confirmation shows.</summary>
    private static readonly object[] SaveRound = new object[]
    {
        "tap round_card_quick", Until("round_card_primary", v => v.Says(TextResource.SaveRound) && v.Enabled), RoundScreenJobs.Gone("round_card_busy"),
    }.Concat(TapUntil("round_card_primary", "res_confirm_player")).ToArray();

    [Fact]
    public async Task P15_ARoundFromThePlayTabTypedOnTheScorecardIsSavedThereConfirmedAndPostedInAHandicapRegion()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await InCanada(() => RunAsync(new object[] { signUp, (Func<string>)(() =>
        {
            SignIn(email());
            LinkHandicap(email());
            return "look";
        }) }.Concat(RoundScreenJobs.Scorecard(email)).Concat(new object[] { "tap round_card_score#0", Until("round_card_keypad") }).Concat(Keys(Enumerable.Repeat(4, 36).ToArray())).Concat(SaveRound).Concat(new object[]
        {
            Until("res_confirm_post", v => v.Enabled), "tap res_confirm_post", Until("res_post_scores", v => !string.IsNullOrEmpty(((TextView)v).Text)),
            "tap res_post_submit", Until("res_confirm_posted"), Until("res_confirm_post", v => !v.Enabled), "back", Until("play_setup_round"), "tap tab_stats", Until("res_stats_history"), "tap tab_play", Until("play_setup_round"), CoursePlayScreenJobs.Idle, "quit",
        }).ToArray()));

        // Both golfers' 72 were saved and confirmed; the sheet showed the front, back and total; the confirmation the score posted.
        Assert.Contains("res_confirm_player \"Una Golfer  72 (72)\"", shown);
        Assert.Contains("res_confirm_player \"Sam Guest  72 (72)\"", shown);
        Assert.Contains("res_post_scores \"36  36  72\"", shown);
        Assert.Contains($"res_confirm_posted \"{string.Format(TextResource.PostScoreHeaderText, 72)}\"", shown);
        // The round is over: one back from the confirmation was the Play tab, with no round error; it offers no resume; the provider keeps the score.
        Assert.DoesNotContain(TextResource.ErrorTitleRoundGeneric, shown);
        Assert.Contains("Button#play_resume [gone]", Last(shown));
        Assert.False(await Locator.Get<IRoundScoringService>().IsScoringRound());
        var history = await LinkedHandicapUtil.GetHandicapRevisionHistory();
        Assert.Equal(DateTime.Now.Date, Assert.Single(history.HandicapRevisions).RevisionDate.Date);
    }

    [Fact]
    public async Task P19_OutsideTheWageringAndHandicapRegionsAPastRoundShowsNeitherResultsNorPosting()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await Behind(() => RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            LinkHandicap(email());
            Played.Start();
            Played.AddGuest();
            Played.AddSideGame("Stroke Play");
            Played.Score(_ => 4);
            Played.End();
            return "tap tab_play";
        }), "tap tab_stats", Until("res_stats_history"), "tap res_stats_history", Until("res_hist_row"), "tap res_hist_row", Until("res_sg_player"), "tap res_sg_tab_games", Until("res_gl_golfer"), "quit"));

        // The linked golfer's finished round offers no posting here, and its games no results or payouts.
        var last = Last(shown);
        Assert.Contains("res_sg_post [gone]", last);
        Assert.Contains("res_sg_results [gone]", last);
        // The golfer's own card is no scorecard kept for them: nothing to keep or delete.
        Assert.Contains("res_sg_delete [gone]", last);
        Assert.DoesNotContain("res_po_row", last);
    }

    [Fact]
    public async Task P16_ShareTheRoundsLinkAndQrCodeAndLetAnyoneWithItJoin()
    {
        var signUp = SignedOutGolfer(out var email);
        var link = string.Empty;
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            Played.Start();
            return OpenScreen(ShareRoundScreen.Name);
        }), Until("res_share_link_text", v => !string.IsNullOrEmpty(((TextView)v).Text)), Until("res_share_privacy", v => ((TextView)v).Text == TextResource.Private), "tap res_share_privacy",
            Until("res_share_privacy", v => ((TextView)v).Text == TextResource.Public), (Func<string>)(() =>
            {
                Android.App.Instrumentation.Current.RunOnMainSync(() => link = ((TextView)List("res_share_link_text", typeof(TextView))).Text);
                return "tap res_share_send";
            }), "quit");

        var game = await Locator.Get<IRoundScoringService>().GetRoundGame(true);
        Assert.EndsWith($"/outing/{game.GolfOuting.GolfOutingId}/join-round/{game.GolfOutingRound.GolfOutingRoundId}", link);
        Assert.Contains("ImageView#res_share_qr <", shown);
        Assert.Contains("res_share_private_header \"" + TextResource.PrivateRoundHeader, shown);
        Assert.True((await Locator.Get<IGolfOutingsService>().GetGolfOutingAsync(game.GolfOuting.GolfOutingId)).AllowPublicAccess);
        Assert.Equal(link, Android.App.Instrumentation.Current.ExternalIntents.Last().Chosen.GetStringExtra(Android.Content.Intent.ExtraText));
    }

    [Fact]
    public async Task P17_ReadTheScoresLiveThenTheGolferWhoseCardWasKeptDeletesItFromTheirHistory()
    {
        var signUp = SignedOutGolfer(out var email);
        var bobSignUp = SignedOutGolfer(out var bob, "Player");
        var shown = await RunAsync(signUp, bobSignUp, (Func<string>)(() =>
        {
            SignIn(bob());
            var friend = Auth.GetUserProfileAsync().GetAwaiter().GetResult();
            SignIn(email());
            Played.Start();
            Played.AddGuest(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = new() { CustomerId = new Guid(friend.Guid), FirstName = friend.FirstName, LastName = friend.LastName, EmailAddress = bob(), PrimaryHandicap = new() } });
            Played.Score(hole => hole == 1 ? 6 : 0);
            return OpenScreen(ScoresGamesScreen.Name);
        }), Until("res_summary_players"), "back", Until("round_card_total", v => v.Says("6")), "back", (Func<string>)(() =>
        {
            Played.Score(hole => 4);
            Played.End();
            SignIn(bob());
            return "tap tab_play";
        }), "tap tab_stats", Until("res_stats_history"), "tap res_stats_history", Until("res_hist_row"), "tap res_hist_row", Until("res_sg_delete"),
            "tap res_sg_delete", Until("res_hist_empty"), "quit");

        // Live, the first hole's 6; past, the card Una Golfer kept for Una Player is in Una Player's history; deleted, gone from their rounds.
        Assert.Contains("TextView#round_card_score \"6\"", shown);
        Assert.Empty((await Locator.Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, null)).Items);
    }

    [Fact]
    public async Task P18_TheGamesPartRanksTheRoundsGolfersOnTheSideGameLeaderboard()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            Played.Start();
            Played.AddGuest();
            Played.AddSideGame("Stroke Play");
            Played.Score(_ => 4, guest: _ => 5);
            return OpenScreen(ScoresGamesScreen.Name);
        }), Until("res_summary_players"), "back", Until("res_sg_tab_games"), "tap res_sg_tab_games", UntilRows("res_gl_golfer", 2), "quit");

        // The golfer's 72 (level par) leads the guest's 90.
        var board = Last(shown).Split('\n').Where(l => l.Contains("res_gl_golfer")).Select(l => l.Trim()).ToList();
        Assert.Equal(new[] { "TextView#res_gl_golfer \"1  U. Golfer  18  E\"", "TextView#res_gl_golfer \"2  S. Guest  18  +18\"" }, board);
    }

    [Fact]
    public async Task P19_ANassauBothGolfersBuyInToOnTheirSheetsPaysOutFromTheScoresTypedOnTheScorecard()
    {
        var signUp = SignedOutGolfer(out var email);
        // The Nassau at 5 a stage, added at Round Setup, then Start Round.
        var nassau = new object[]
        {
            "tap play_setup_games", Until("play_game_row", v => v.Says("Nassau")), On("tap", "play_game_row", v => v.Says("Nassau")), Until("play_wager_amount"), "type play_wager_amount 5",
            Until("play_wager_total", v => v.Says("= 15")), "tap play_detail_add", Until("play_games_selected", v => v.Says("Nassau")), CoursePlayScreenJobs.Idle, "tap play_games_primary",
        };
        // Each golfer's row opens their sheet: the golfer who made the challenge is in from the start, the guest buys in.
        var buyIn = new[] { 0, 1 }.SelectMany(row => new object[]
        {
            $"tap round_card_player#{row}", Until("round_edit_golfer_buy_in", v => v.Enabled), row == 0 ? "look" : "tap round_edit_golfer_buy_in", Until("round_edit_golfer_buy_in", v => ((Switch)v).Checked && v.Enabled),
            "back", UntilRows("round_card_player", 2), RoundScreenJobs.Gone("round_card_busy"),
        });
        // Front nine: 36 to the guest's 45; back nine: 36 to 35; the round: 72 to 80.
        var scores = Keys(Enumerable.Repeat(4, 18).Concat(Enumerable.Repeat(5, 9)).Concat(Enumerable.Repeat(4, 8)).Append(3).ToArray());
        var shown = await InCanada(() => RunAsync(new object[] { signUp }.Concat(RoundScreenJobs.Scorecard(email, setup: nassau)).Concat(buyIn)
            .Concat(new object[] { "tap round_card_score#0", Until("round_card_keypad") }).Concat(scores).Concat(SaveRound).Concat(new object[]
            {
                "tap tab_stats", Until("res_stats_history"), "tap res_stats_history", Until("res_hist_row"), "tap res_hist_row", Until("res_sg_tab_games"), "tap res_sg_tab_games",
                Until("res_po_row"), UntilRows("res_pr_stage", 6), "quit",
            }).ToArray()));

        var last = Last(shown);
        // The golfer won the front and the round, the guest the back: 5 up in all; the guest owes them 5.
        Assert.Contains("res_pr_player \"1  Una Golfer  72 (72)  +5\"", last);
        Assert.Equal(new[] { "+ 5", "- 5", "+ 5" }, last.Split('\n').Where(l => l.Contains("res_pr_stage")).Take(3).Select(l => l.TrimEnd().TrimEnd('"').Split("  ").Last()));
        Assert.Contains($"res_po_row \"Sam Guest {TextResource.PayoutsOwes} {TextResource.PayoutsYou} 5.00\"", last);
    }

    [Fact]
    public async Task P20_TheStatsTabAsksToSignInThenShowsTheScoresChartAndHistory()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            // The golfer played a round, then signed out.
            SignIn(email());
            Played.Start();
            // 4, 5, 3 round the course: 3 birdies and an eagle, 10 pars, 3 bogeys and a double in 72.
            Played.Score(hole => hole % 3 + 3);
            Played.End();
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "tap tab_play";
        }), "tap tab_stats", Until("res_stats_signin_action"), "tap res_stats_signin_action", (Func<string>)(() => "type email_address_ed " + email()), "type password_ed " + Password, "tap logInBtn",
            Until("res_stats_chart"), "tap res_stats_history", Until("res_hist_row"), "quit");

        Assert.Contains("res_stats_signin_message \"You must log in or create an account to view statistics and round history.\"", shown);
        Assert.Contains("res_stats_value \"Best  72\"", shown);
        Assert.Contains("res_stats_value \"Birdie or Better  22.2%\"", shown);
        Assert.Contains("res_stats_value \"Bogey  16.7%\"", shown);
        // The chart is drawn with the percentages: double or worse, bogey, par, birdie or better.
        var drawn = JniCallLog.Calls.Last(c => c.ToString().Contains("drawStatsCanvas"));
        Assert.Equal(new[] { 0f, 5.6f, 16.7f, 55.5f, 22.2f, 0f }, drawn.Arguments.Skip(2).Take(6).Select(a => MathF.Round((float)a, 1)));
        Assert.Contains("res_hist_row \"", shown);
        Assert.Contains("Harbor Pines Golf Club  18 Holes  72", Last(shown));
    }

    [Fact]
    public async Task P21_TheRoundSummaryShowsTheGolfersAndSideGamesWhenScoresAndGamesFirstOpen()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, (Func<string>)(() =>
        {
            SignIn(email());
            Played.Start();
            Played.AddGuest();
            Played.AddSideGame("Stableford");
            return OpenScreen(ScoresGamesScreen.Name);
        }), Until("res_summary_game"), "quit");

        Assert.Contains("res_summary_players \"2 golfers\"", shown);
        Assert.Contains("res_summary_game \"Stableford\"", shown);
    }

    [Fact]
    public async Task P20_TheStatsTabLeftWhileItLoadsTellsNothingWhenTheGolferComesBack()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, AccountTab(email), "tap tab_stats", "tap tab_invites", "tap tab_stats", Until("res_stats_history"), "tap res_stats_history", Until("res_hist_empty"), "quit");

        // The Stats tab disposed its first view model when it left: that load, ended after, tells nothing.
        Assert.DoesNotContain("android:title \"Error\"", shown);
    }

    /// <summary>Waits (up to 10 s) until that many views of that id are shown.</summary>
    private static Func<string> UntilRows(string id, int count) => Wait(() =>
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var number = instrumentation.Application.Resources.GetIdentifier(id, "id", instrumentation.Application.PackageName);
        return instrumentation.Windows.SelectMany(w => Tree(w.DecorView)).Count(v => v.Id == number && Shown(v) != null) >= count;
    });

    /// <summary>Links the signed-in golfer's handicap (that Handicap ID) with the provider, as the linking screen does.</summary>
    internal static void LinkHandicap(string email, string golferId = "7654321") =>
        Locator.Get<ILinkedHandicapService>().RequestHandicapAccessAsync(new GolferAccessRequest { Email = email }, "GHIN", golferId).GetAwaiter().GetResult();

    /// <summary>
    /// Runs the programs with the device in Toronto: in Canada, which the head's remote configuration lists as a
    /// wagering and a handicap-posting region (the device's own place, New York, is in neither).
    /// </summary>
    internal static async Task<string> InCanada(Func<Task<string>> run)
    {
        var place = new Dictionary<string, string> { ["LATITUDE"] = "43.6532", ["LONGITUDE"] = "-79.3832", ["COUNTRY_CODE"] = "CA" };
        foreach (var (name, value) in place)
        {
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_" + name, value);
        }

        try
        {
            return await Behind(run);
        }
        finally
        {
            foreach (var name in place.Keys)
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_" + name, null);
            }
        }
    }

    /// <summary>
    /// Runs the programs with the region checks asked afresh: the handicap check keeps its answer for 20 minutes in
    /// a static, which outlives a program on this host (one process runs every test's programs), so it is forgotten
    /// before and after, as a new process would.
    /// </summary>
    private static async Task<string> Behind(Func<Task<string>> run)
    {
        void Forget()
        {
            foreach (var name in new[] { "IsEnabled", "LastChecked" })
            {
                typeof(LinkedHandicapUtil).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        Forget();
        try
        {
            return await run();
        }
        finally
        {
            Forget();
        }
    }

    /// <summary>
    /// A round set up and played through the app's services and the view models of the setup, golfer and
    /// scoring screens (other areas' screens), each with a stand-in view.
    /// </summary>
    private static class Played
    {
        private static T Get<T>() => Locator.Get<T>();

        /// <summary>Picks Harbor Pines and starts an 18-hole round on the setup screen (P4's path).</summary>
        public static void Start()
        {
            // The scorecard and side-game providers share their last requests for a few seconds in statics, which
            // outlive a program on this host: the round starts without another test's, as in a process of its own.
            RoundScoringScoresGamesProvider.RoundScorecardTask = null;
            BasePlayerRoundScorecardProvider.TeeGroupsTask = null;
            BaseRoundSideGamesProvider.CompeteGameStageTasks = null;
            Get<IDeviceLocationManager>().RequestAuthorization().GetAwaiter().GetResult();
            Get<IRoundSetupService>().SelectedGolfCourse = Get<IGolfCoursesService>().GetGolfCourseDetailAsync(1001, false).GetAwaiter().GetResult();
            var setup = new RoundSetupViewModel(Standin.Of<IRoundSetupViewManager>(out var view), Get<ICompeteRoundSetupService>(), Get<IRoundScoringService>(), RoundConfigFactory.Create(),
                Get<IAuthenticationService>(), Get<ICustomerProfileService>(), Get<IBitmapPhotoRepository>(), Get<IRoundSettingsService>(), Get<IGolfCoursesService>(), Get<IDeviceLocationManager>());
            setup.ViewActivated();
            view.Shown(nameof(IRoundSetupViewManager.UpdateUi));
            view.Idle();
            setup.SetRoundType(RoundType.Standard_18_Holes);
            setup.StartRound();
            view.Shown(nameof(IRoundSetupViewManager.ContinueToActiveRoundView));
            Held();
            // The round's hole follows half a second on.
            Task.Delay(700).Wait();
        }

        /// <summary>
        /// Waits until the round game manager holds the started round, as the round's screen has it when it shows (the
        /// manager takes it up, and again after each update, in the background; it loads it when it holds none).
        /// </summary>
        private static void Held()
        {
            var round = Get<IRoundScoringService>().GetRoundGame(false).GetAwaiter().GetResult().PlayerRound.PlayerRoundId;
            for (var i = 0; i < 1500 && Get<IRoundGameManager>().RoundGame?.PlayerRound?.PlayerRoundId != round; i++)
            {
                Get<IRoundGameManager>().LoadRoundDataIfNeededAsync(false).GetAwaiter().GetResult();
                Task.Delay(20).Wait();
            }
        }

        /// <summary>Adds the guest Sam Guest (or the golfer given) to the golfer's group on the manage-golfers screen (P13's path).</summary>
        public static void AddGuest(RecentSocialInteractionProfileEntryBase golfer = null)
        {
            // The screen opens from the round's screen, which holds the round.
            Held();
            var golfers = new ManageRoundGolfersViewModel(Standin.Of<IManageRoundGolfersViewManager>(out _));
            golfers.Initialize().GetAwaiter().GetResult();
            var guest = golfer ?? new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = new OffPlatformContact { FirstName = "Sam", LastName = "Guest" } };
            golfers.AddGolfersAsync(golfers.PlayerRoundsByGroupId.Keys.First() ?? 0, new() { guest }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Picks the side game on the side-games screen and its detail sheet (with a stake per stage, the wager sheet),
        /// then saves (P3's path).
        /// </summary>
        public static void AddSideGame(string name, int stake = 0)
        {
            var games = new SelectSideGamesViewModel(Standin.Of<ISelectSideGamesViewManager>(out var view), Get<IRoundSetupService>(), Get<IRoundScoringService>(), Get<ISideGamesService>(), Get<IDataContainer>(),
                1001, true, (IGamesChallengesProvider)ScoresGamesProviderFactory.Create(Get<IRoundScoringService>()), Get<ISideGameChallengesService>());
            games.ViewActivated();
            view.Shown(nameof(ISelectSideGamesViewManager.RefreshSelectedSideGameItems));
            games.SideGameGroups.SelectMany(g => g.Items).First(i => i.Name == name).Click();
            view.Shown(nameof(ISelectSideGamesViewManager.ShowSideGameDetail));
            if (stake > 0)
            {
                var wager = new SideGameDetailChallengeViewModel(Standin.Of<ISideGameDetailChallengeViewManager>(out _), Get<IDataContainer>());
                wager.Initialize();
                wager.UpdateChallengeAmount(stake);
                wager.AddSideGameAndChallenge();
            }
            else
            {
                var detail = new SelectSideGameDetailViewModel(Standin.Of<ISelectSideGameDetailViewManager>(out _), Get<IDataContainer>());
                detail.Initialize();
                detail.AddSideGame();
            }

            games.PerformPrimaryAction();
            view.Shown(nameof(ISelectSideGamesViewManager.ReturnToRound));
        }

        /// <summary>Enters the strokes of each hole (0: unscored) for the golfer, and for a guest as given.</summary>
        public static void Score(Func<int, int> strokes, Func<int, int> guest = null)
        {
            var game = Get<IRoundScoringService>().GetRoundGame(true).GetAwaiter().GetResult();
            Get<IRoundGameManager>().UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = game.GolfOutingRound.PlayerRounds
                    .SelectMany(r => Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = r.PlayerRoundId, HoleNumber = h, Strokes = r.PlayerCustomerId == null ? (guest ?? strokes)(h) : strokes(h), Putts = 2 }))
                    .Where(s => s.Strokes > 0).ToList()
            }).GetAwaiter().GetResult();
        }

        /// <summary>Ends the round, saving it (P14's path); the finished outing round.</summary>
        public static GolfOutingRoundDetail End() => Get<IRoundScoringService>().EndPlayerRound(true).GetAwaiter().GetResult();
    }

    /// <summary>
    /// The view of a screen that is another area's: answers with defaults (visible, no data) and records the calls
    /// its view model makes, so the test can wait for one.
    /// </summary>
    public class Standin : DispatchProxy
    {
        private readonly ConcurrentQueue<(string Name, object[] Args)> calls = new();
        private readonly ConcurrentDictionary<string, object> values = new();

        public static T Of<T>(out Standin view) where T : class
        {
            var proxy = Create<T, Standin>();
            view = (Standin)(object)proxy;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name.StartsWith("set_", StringComparison.Ordinal))
            {
                values[method.Name[4..]] = args[0];
            }

            var kept = method.Name.StartsWith("get_", StringComparison.Ordinal) && values.TryGetValue(method.Name[4..], out var value) ? value : null;
            calls.Enqueue((method.Name, args));
            var type = method.ReturnType;
            if (kept != null || type == typeof(void))
            {
                return kept;
            }

            if (type == typeof(bool))
            {
                return true;
            }

            if (type == typeof(Task))
            {
                return Task.CompletedTask;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var result = type.GetGenericArguments()[0];
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result).Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
            }

            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>The arguments of the first call of that name, waiting (up to 15 s) for it.</summary>
        public object[] Shown(string name)
        {
            for (var i = 0; i < 750; i++)
            {
                var call = calls.FirstOrDefault(c => c.Name == name);
                if (call.Name != null)
                {
                    return call.Args;
                }

                Task.Delay(20).Wait();
            }

            throw new TimeoutException($"{name} never shown; got: {string.Join(", ", calls.Select(c => c.Name))}");
        }

        /// <summary>Waits until the view model has cleared its busy indicator.</summary>
        public void Idle()
        {
            for (var i = 0; i < 500 && !(calls.LastOrDefault(c => c.Name == "IsBusy").Args is [false]); i++)
            {
                Task.Delay(20).Wait();
            }
        }
    }
}
