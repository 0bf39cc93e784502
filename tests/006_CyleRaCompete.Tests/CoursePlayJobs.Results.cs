using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Stats;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges;
using CyleRa.Compete.Services.GraphApi.Util;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// Scores 4, 5, 3 (two putts) round the golfer's 18 holes and ends the round, saving it.
        /// </summary>
        private static async Task<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail> FinishRoundAsync()
        {
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            var mine = manager.RoundGame.PlayerRound.PlayerRoundId;
            await manager.UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = mine, HoleNumber = h, Strokes = h % 3 + 3, Putts = 2 }).ToList()
            });
            return await Get<IRoundScoringService>().EndPlayerRound(true);
        }

        [Fact]
        public async Task P17_ScoresGamesLiveThenPastScorecardDeleted()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await EnterScoreAsync(1, 4);
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            var round = game.PlayerRound;
            int outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;
            var live = new ScoresGamesViewModel(View<IScoresGamesViewManager>(out var liveScreen), outingId, roundId, round.PlayerRoundId);
            live.ViewActivated();
            await liveScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.NotNull(liveScreen.Calls.FirstOrDefault(c => c.Name == "set_ScoresGamesProvider").Args?[0]);
            Assert.False(live.ShowConfirmationBtn);

            await Get<IRoundScoringService>().EndPlayerRound(true);
            await Task.Delay(200);
            liveScreen.Calls.Clear();
            live.ReloadView();
            await liveScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.True(live.ShowConfirmationBtn);
            var past = new PastScoresGamesViewModel(View<IPastScoresGamesViewManager>(out var pastScreen), Get<IPlayerRoundsService>(), outingId, roundId, round.PlayerRoundId);
            past.ViewActivated();
            await pastScreen.Shown(nameof(IScoresGamesViewManager.OnViewModeChanged));
            Assert.False(past.ShowConfirmationBtn);
            Assert.Contains((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, true)).Items, r => r.PlayerRoundId == round.PlayerRoundId);
            past.DeleteScorecardAsync();
            await pastScreen.Shown(nameof(IPastScoresGamesViewManager.CloseScoresGamesView));
            Assert.DoesNotContain((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, true)).Items, r => r.PlayerRoundId == round.PlayerRoundId);
        }
    
        [Fact]
        public async Task P20_StatsSummarizeAFinishedEighteenHoleRound()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await FinishRoundAsync();
            var stats = new CoursePlayStatsViewModel(View<ICoursePlayStatsViewManager>(out var screen), Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>(), Get<IPlayerRoundStatsService>(), RoundType.Standard_18_Holes);
            stats.Load();
            var items = (List<StatsItemBase>)(await screen.Shown(nameof(ICoursePlayStatsViewManager.OnRefresh)))[0];
            Assert.Contains(items, i => i is StatsItemChartRow { HasData: true });
        }

        [Fact]
        public async Task P16_ShareRoundGivesJoinLinkPngQrCodeAndMakesTheRoundPublic()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            var view = View<IShareRoundViewManager>(out var screen);
            var vm = new ShareRoundViewModel { ViewManager = view, BaseViewManager = view };
            await vm.InitializeAsync();
            Assert.EndsWith($"/outing/{game.GolfOuting.GolfOutingId}/join-round/{game.GolfOutingRound.GolfOutingRoundId}", vm.ShareableLink);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, vm.QRCodeImage[..4]);
            Assert.False(vm.RoundIsPubliclyJoinable);

            await vm.ToggleRoundPublicAsync();
            Assert.True(vm.RoundIsPubliclyJoinable);
            Assert.True((await Get<IGolfOutingsService>().GetGolfOutingAsync(game.GolfOuting.GolfOutingId)).AllowPublicAccess);
            Assert.Empty(Alerts.Shown);
        }

        [Fact]
        public async Task P18_SideGameLeaderboardRanksGolfersByTheirScores()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await AddGuestAsync();
            await AddSideGameAsync("Stroke Play");
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            await Get<IRoundGameManager>().UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = game.GolfOutingRound.PlayerRounds.SelectMany(r => Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = r.PlayerRoundId, HoleNumber = h, Strokes = r.PlayerCustomerId == null ? 5 : 4 })).ToList()
            });
            var view = View<IGamesLeaderboardViewManager>(out var screen);
            var provider = (IGamesChallengesProvider)ScoresGamesProviderFactory.Create(Get<IRoundScoringService>());
            view.SideGamesTask = provider.GetRoundSideGames(game.GolfOuting.GolfOutingId, game.GolfOutingRound.GolfOutingRoundId);
            var vm = new GamesLeaderboardViewModel(view, Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>(), Get<CyleRa.Social.Media.IBitmapPhotoRepository>());
            screen.Answer = (name, args) => name == "get_GamesChallengesProvider" ? provider : null;
            screen.Calls.Clear();
            vm.Initialize();
            await screen.Shown(nameof(IGamesLeaderboardViewManager.UpdateUi));
            var board = vm.SideGameItems[0].Items.Single();
            var golfers = board.LeaderBoardItems.OfType<GameLeaderBoardEntryGolferItem>().ToList();
            Assert.Equal((true, "1", 2), (golfers[0].IsAuthenticatedUser, golfers[0].PositionText, golfers.Count));
            Assert.False(golfers[1].IsAuthenticatedUser);
        }

        [Fact]
        public async Task P21_RoundSummaryShowsGolferCountAndSideGames()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var vm = new RoundSummarySetupViewModel(View<IRoundSummarySetupViewManager>(out var screen));
            vm.Initialize();
            await vm.ReloadAsync();
            Assert.Null((await screen.Shown(nameof(IRoundSummarySetupViewManager.UpdateUi)))[0]);
            await AddGuestAsync();
            await AddSideGameAsync("Stableford");
            screen.Calls.Clear();
            await vm.ReloadAsync();
            var games = (IList<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>)(await screen.Shown(nameof(IRoundSummarySetupViewManager.UpdateUi)))[0];
            Assert.Equal(("Stableford", 2), (Assert.Single(games).SideGameTemplateName, (int)(await screen.Shown("set_PlayerCount"))[0]));
        }

        [Fact]
        public async Task P15_ConfirmScorecardShowsTotalsButPostingStaysOffOutsideHandicapRegions()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var outingRound = await FinishRoundAsync();
            var confirm = new RoundScorecardConfirmationViewModel(View<IRoundScorecardConfirmationViewManager>(out var screen));
            await confirm.InitializeAsync(outingRound);
            Assert.NotNull(confirm.PlayerRound);
            Assert.False(screen.Got(nameof(IRoundScorecardConfirmationViewManager.EnableLinkedHandicapPostScoreBtn)));
            Assert.False(await confirm.PlayerRound.CanPostRound());

            var post = new LinkHandicapPostScoreViewModel(View<ILinkHandicapPostScoreViewManager>(out var sheet));
            post.Initialize(confirm.PlayerRound);
            var info = (PlayerRoundSubmissionInfo)(await sheet.Shown(nameof(ILinkHandicapPostScoreViewManager.UpdateUI)))[0];
            Assert.Equal((72, 36, 36, "Blue"), (info.TotalScore, info.FrontScore, info.BackScore, info.TeeMarker));
        }

        [Fact]
        public async Task P17_SecondGolferAcceptsTheScorecardTheFirstKeptForThem()
        {
            var bob = await SignUpAsync("bob");
            var me = await Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().GetUserProfileAsync();
            await SignUpAsync("ann");
            await StartRoundAsync();
            var friend = new CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary { CustomerId = new Guid(me.Guid), FirstName = me.FirstName, LastName = me.LastName, EmailAddress = bob, PrimaryHandicap = new() };
            await AddGuestAsync(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = friend });
            var game = await Get<IRoundScoringService>().GetRoundGame(true);
            int bobsRound = game.GolfOutingRound.PlayerRounds.Single(r => r.PlayerCustomerId == friend.CustomerId).PlayerRoundId, outingId = game.GolfOuting.GolfOutingId, roundId = game.GolfOutingRound.GolfOutingRoundId;
            await FinishRoundAsync();

            await Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().AuthenticateUserAsync(bob, "Secret123", null);
            Assert.Empty((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, false)).Items);
            var past = new PastScoresGamesViewModel(View<IPastScoresGamesViewManager>(out var screen), Get<IPlayerRoundsService>(), outingId, roundId, bobsRound);
            past.AcceptScorecardAsync();
            await screen.Shown(nameof(IPastScoresGamesViewManager.CloseScoresGamesView));
            Assert.Equal(bobsRound, Assert.Single((await Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, 50, false)).Items).PlayerRoundId);
        }

        /// <summary>
        /// The results screen of a finished round (its podium and each golfer's earnings), as the past scores and games screen opens it.
        /// </summary>
        private static async Task<PendingResultsViewModel> ResultsAsync(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail outingRound)
        {
            var vm = new PendingResultsViewModel(GamesChallengesProviderFactory.Create(outingRound).GetRoundSideGames(0, 0), View<IPendingResultsViewManager>(out var screen));
            screen.Answer = (name, args) => name == "get_OutingRoundDetail" ? outingRound : null;
            vm.Initialize();
            await screen.Shown(nameof(IPendingResultsViewManager.UpdateUI));
            return vm;
        }

        /// <summary>
        /// The payouts screen of a finished round, as the past scores and games screen opens it.
        /// </summary>
        private static async Task<IList<PayoutsViewItem>> PayoutsAsync(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingRoundDetail outingRound)
        {
            var vm = new PayoutsViewModel(GamesChallengesProviderFactory.Create(outingRound).GetRoundSideGames(0, 0), outingRound, View<IPayoutsViewManager>(out var screen));
            vm.Initialize();
            return (IList<PayoutsViewItem>)(await screen.Shown(nameof(IPayoutsViewManager.UpdateUi)))[0];
        }

        [Fact]
        public async Task P19_WagerPaysEachStagesWinnerAndPayoutsNetWhoOwesWhom()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await AddGuestAsync();
            await AddSideGameAsync("Nassau", stake: 5);
            var cards = (await RoundScorecardProviderFactory.Create(await Get<IRoundScoringService>().GetRoundGame(true)).GetRoundScorecard()).ScorecardsGroups.SelectMany(g => g.Scorecards).ToList();
            // Each golfer buys in on their golfer sheet (the round's owner toggles the guest in).
            foreach (var card in cards)
            {
                var golfer = new EditGolferDetailsViewModel(View<IEditGolferDetailsViewManager>(out var sheet), card.PlayerRoundDetail.PlayerCustomerId == null, true, card,
                    (await Get<IRoundScoringService>().GetRoundGame()).SideGames);
                golfer.Initialize();
                var optIn = ((List<CyleRa.Compete.Base.Models.ViewItem>)(await sheet.Shown(nameof(IEditGolferDetailsViewManager.UpdateUI)))[2]).OfType<ChallengeOptInViewItem>().Single();
                var joined = new TaskCompletionSource();
                optIn.OnToggle(true, () => joined.TrySetResult());
                await joined.Task.WaitAsync(TimeSpan.FromSeconds(15));
            }
            // Front nine: 36 to the guest's 45; back nine: 36 to 35; the round: 72 to 80.
            await Get<IRoundGameManager>().UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = cards.Select(c => c.PlayerRoundDetail).SelectMany(r => Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = r.PlayerRoundId, HoleNumber = h, Strokes = r.PlayerCustomerId != null ? 4 : h <= 9 ? 5 : h == 18 ? 3 : 4 })).ToList()
            });
            var outingRound = await Get<IRoundScoringService>().EndPlayerRound(true);

            var results = await ResultsAsync(outingRound);
            Assert.Equal(new[] { "+ 5", "- 5", "+ 5" }, results.UserPlayerCard.ChallengeResults.Single().StageResults.Select(s => s.NetEarningsValue));
            Assert.Equal(new[] { "+5", "-5" }, results.PlayerCards.Select(c => c.TotalEarningsString));

            var owed = Assert.Single((await PayoutsAsync(outingRound)).OfType<PayoutItem>()).PayoutData;
            Assert.Equal(("Sam Guest", TextResource.PayoutsOwes, TextResource.PayoutsYou, 5m), (owed.DebtorDetails.GetName(), owed.OwesText, owed.RecipientDetails.LastName, owed.AmountOwed));
        }

        [Fact]
        public async Task P19_WithoutWagersTheResultsRankByNetScoreAndNobodyOwesAnything()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await AddGuestAsync();
            await AddSideGameAsync("Stroke Play");
            await Get<IRoundGameManager>().UpdateScoresAsync(new ScoreUpdateRequest
            {
                HoleScores = (await Get<IRoundScoringService>().GetRoundGame(true)).GolfOutingRound.PlayerRounds.SelectMany(r => Enumerable.Range(1, 18).Select(h => new HoleScoreChange { PlayerRoundId = r.PlayerRoundId, HoleNumber = h, Strokes = r.PlayerCustomerId == null ? 3 : 4 })).ToList()
            });
            var outingRound = await Get<IRoundScoringService>().EndPlayerRound(true);
            var results = await ResultsAsync(outingRound);
            Assert.Equal(new[] { "Sam Guest", "Pat Golfer" }, results.PlayerCards.Select(c => c.Name));
            Assert.IsType<PayoutEmptyItem>(Assert.Single(await PayoutsAsync(outingRound)));
        }
    }
}
