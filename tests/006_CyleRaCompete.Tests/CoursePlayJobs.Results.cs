/*
 * Drives finished rounds end to end through the app's own services and view models, each screen a
 * recorded Screen whose Shown waits for a named view-manager call and yields its arguments.
 * FinishRoundAsync scores all 18 holes of the signed-in golfer's own round and ends it. It returns
 * the outing round detail that ResultsAsync and PayoutsAsync hand to the results and payouts view
 * models. Each case first signs up, starts a round and may add golfers or side games, because the
 * helpers read the round the scoring services currently hold.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Stats;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// Scores 4, 5, 3 (or the strokes given; two putts) round the golfer's 18 holes and ends the round, saving it.
        /// </summary>
        private static async Task<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail> FinishRoundAsync(Func<int, int> strokes = null)
        {
            var manager = Get<IRoundGameManager>();
            // The round is loaded into the manager first, so RoundGame.PlayerRound is set when its
            // id is read.
            await manager.LoadRoundDataIfNeededAsync(false, true);
            var mine = manager.RoundGame.PlayerRound.PlayerRoundId;
            // Only the golfer's own round id is scored. By default hole 1 takes 1 % 3 + 3 = 4,
            // hole 2 takes 5 and hole 3 takes 3, and the cycle repeats; every hole has two putts.
            await manager.UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = mine, HoleNumber = h, Strokes = strokes?.Invoke(h) ?? h % 3 + 3, Putts = 2 }).ToList()
            });
            // Ending the round returns its outing round detail, the input the results and payouts
            // helpers take.
            return await Get<IRoundScoringService>().EndPlayerRound(true);
        }

        [Fact]
        public async Task P17_SecondGolferAcceptsTheScorecardTheFirstKeptForThem()
        {
            var bob = await SignUpAsync("bob");
            // Read straight after bob's sign-up, so this holds bob's profile; ann's sign-up next
            // makes her the golfer who starts the round.
            var me = await Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().GetUserProfileAsync();
            await SignUpAsync("ann");
            await StartRoundAsync();
            // The group entry is built from bob's profile and customer id, so the added golfer is
            // bob's own account and his round carries that id.
            var friend = new CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary { CustomerId = new Guid(me.Guid), FirstName = me.FirstName, LastName = me.LastName, EmailAddress = bob, PrimaryHandicap = new() };
            await AddGuestAsync(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = friend });
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            // Bob's round id and the outing and round ids are taken before ann ends her round and
            // the session changes to bob.
            int bobsRound = game.GolfOutingRound.PlayerRounds.Single(r => r.PlayerCustomerId == friend.CustomerId).PlayerRoundId, outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;
            await FinishRoundAsync();

            await Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().AuthenticateUserAsync(bob, "Secret123", null);
            var past = new PastScoresGamesViewModel(View<IPastScoresGamesViewManager>(out var screen), Get<IPlayerRoundsService>(), outingId, roundId, bobsRound);
            // Not awaited: completion shows as the CloseScoresGamesView call waited for below.
            past.AcceptScorecardAsync();
            await screen.Shown(nameof(IPastScoresGamesViewManager.CloseScoresGamesView));
            Assert.Equal(bobsRound, Assert.Single((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, false)).Items).PlayerRoundId);
        }

        [Fact]
        public async Task P20_StatsShowEachScoresShareToOneDecimal()
        {
            await SignUpAsync();
            await StartRoundAsync();
            // 4 on every hole: Harbor Pines' four par 5s are birdies, its ten par 4s pars, its four par 3s bogeys.
            await FinishRoundAsync(_ => 4);
            var stats = new CoursePlayStatsViewModel(View<ICoursePlayStatsViewManager>(out var screen), Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>(), Get<IPlayerRoundStatsService>());
            // Load is not awaited; the items come from the first argument of the OnRefresh call.
            stats.Load();
            // Over 18 holes, 4 birdies give 4/18 = 22.2%, 10 pars give 10/18 = 55.6% and 4 bogeys
            // give 22.2%. Since 22.2 + 55.6 + 22.2 = 100.0, the last column reads 0%.
            var items = (List<StatsItemBase>)(await screen.Shown(nameof(ICoursePlayStatsViewManager.OnRefresh)))[0];
            // The chart and the percentages: par, the largest, takes the rounding error (0 here, though the doubles' sum leaves a tail), still to one decimal.
            Assert.All(items.OfType<StatsItemScoresPercRow>(), row => Assert.Equal(new[] { "22.2%", "55.6%", "22.2%", "0%" }, row.Items.Select(i => i.TextValue)));
        }

        /// <summary>
        /// The results screen of a finished round (its podium and each golfer's earnings), as the past scores and games screen opens it.
        /// </summary>
        private static async Task<PendingResultsViewModel> ResultsAsync(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail outingRound)
        {
            // The side games come from a provider built over the ended round passed in, not over
            // the scoring service's current round.
            var vm = new PendingResultsViewModel(GamesChallengesProviderFactory.Create(outingRound).GetRoundSideGames(0, 0), View<IPendingResultsViewManager>(out var screen));
            // The screen answers only the OutingRoundDetail property getter, with the round, and
            // returns null otherwise; it is set before Initialize so that read finds it.
            screen.Answer = (name, args) => name == "get_OutingRoundDetail" ? outingRound : null;
            vm.Initialize();
            // Waiting for UpdateUI means PlayerCards is filled by the time the view model is
            // returned.
            await screen.Shown(nameof(IPendingResultsViewManager.UpdateUI));
            return vm;
        }

        /// <summary>
        /// The payouts screen of a finished round, as the past scores and games screen opens it.
        /// </summary>
        private static async Task<IList<PayoutsViewItem>> PayoutsAsync(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail outingRound)
        {
            // Here the round goes to the constructor, so the screen needs no answer function.
            var vm = new PayoutsViewModel(GamesChallengesProviderFactory.Create(outingRound).GetRoundSideGames(0, 0), outingRound, View<IPayoutsViewManager>(out var screen));
            vm.Initialize();
            // The payout rows are the first argument of the UpdateUi call.
            return (IList<PayoutsViewItem>)(await screen.Shown(nameof(IPayoutsViewManager.UpdateUi)))[0];
        }

        [Fact]
        public async Task P19_WithoutWagersTheResultsRankByNetScoreAndNobodyOwesAnything()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await AddGuestAsync();
            await AddSideGameAsync("Stroke Play");
            // Every player round gets all 18 holes. The guest, whose PlayerCustomerId is null,
            // takes 3 a hole for 54, and the signed-in golfer takes 4 a hole for 72, so the
            // guest's card comes first.
            await Get<IRoundGameManager>().UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = (await Get<IRoundScoringService>().GetRoundGame(true)).GolfOutingRound.PlayerRounds.SelectMany(r => Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = r.PlayerRoundId, HoleNumber = h, Strokes = r.PlayerCustomerId == null ? 3 : 4 })).ToList()
            });
            var outingRound = await Get<IRoundScoringService>().EndPlayerRound(true);
            var results = await ResultsAsync(outingRound);
            Assert.Equal(new[] { "Sam Guest", "Pat Golfer" }, results.PlayerCards.Select(c => c.Name));
            // With no stake on Stroke Play, the payouts hold a single empty row.
            Assert.IsType<PayoutEmptyItem>(Assert.Single(await PayoutsAsync(outingRound)));
        }

        [Fact]
        public async Task P19_WhileAFriendsRoundIsStillOpenThePayoutsShowAsPending()
        {
            var bob = await SignUpAsync("bob");
            var bobsProfile = await Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().GetUserProfileAsync();
            await SignUpAsync("ann");
            await StartRoundAsync();
            // As in P17, bob's profile is added to ann's group, so he holds a round of his own in
            // the outing.
            var friend = new CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary { CustomerId = new Guid(bobsProfile.Guid), FirstName = bobsProfile.FirstName, LastName = bobsProfile.LastName, EmailAddress = bob, PrimaryHandicap = new() };
            await AddGuestAsync(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = friend });
            await AddSideGameAsync("Stroke Play");
            // Only the golfer's own card is scored and finalized; Bob's stays open.
            var outingRound = await FinishRoundAsync();
            // The still-open round leaves one pending row rather than any amounts.
            Assert.IsType<PayoutPendingItem>(Assert.Single(await PayoutsAsync(outingRound)));
        }
    }
}
