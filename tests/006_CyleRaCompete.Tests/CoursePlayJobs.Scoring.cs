/*
 * Course-play tests for scoring, the golfer group and hole geometry. Each builds a view model over
 * a recording screen from View<T>, using services from Get<T>. EnterScoreAsync and AddGuestAsync
 * are shared steps. The first feeds a HoleScoreChange from the golfer list through the keypad view
 * model and back into the list. The second adds a golfer to the first group. In the tests here,
 * SignUpAsync and StartRoundAsync run before them, because both steps read the round that
 * IRoundGameManager holds.
 */
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;
using CyleRa.Compete.Features.CoursePlay.ViewModels;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Tests
{
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// Enters a gross score for the golfer's own round through the hole-by-hole golfer list (P8's path).
        /// </summary>
        private static async Task EnterScoreAsync(int hole, int strokes, int? putts = null)
        {
            // The manager must hold the round's data before a hole is selected on it and before
            // the golfer list reads it.
            var manager = Get<IRoundGameManager>();
            await manager.LoadRoundDataIfNeededAsync(false, true);
            manager.SelectedHole = hole;
            var golfers = new RoundScoringGolfersViewModel(View<IRoundScoringGolfersViewManager>(out var list), manager, Get<IBitmapPhotoRepository>());
            await golfers.RefreshData();
            // Row 0 is the golfer's own; clicking it makes the list call ShowScoreUpdateView, and
            // that call's first argument is the HoleScoreChange cast below.
            golfers.GolferScoreItems[0].Click();
            var change = (HoleScoreChange)(await list.Shown(nameof(IRoundScoringGolfersViewManager.ShowScoreUpdateView)))[0];
            var input = new RoundScoringInputViewModel(View<IRoundScoringInputViewManager>(out var keypad));
            // The keypad view model reads its context through the ScoreChangeContext getter,
            // recorded as get_ScoreChangeContext. Answering it with the captured change ties the
            // keypad to this hole; every other call gets null.
            keypad.Answer = (name, args) => name == "get_ScoreChangeContext" ? change : null;
            input.Initialize();
            input.SetStrokes(strokes);
            input.SetPutts(putts);
            // Clearing the recorded calls keeps the OnPlayerScoresUpdated awaited below from being
            // matched by a call made before UpdateScore.
            list.Calls.Clear();
            golfers.UpdateScore(ScoreUpdateRequest.Create(change));
            await list.Shown(nameof(IRoundScoringGolfersViewManager.OnPlayerScoresUpdated));
            golfers.Dispose();
            // A scored hole moves the round to the next hole half a second later: that lands here, not in what follows.
            await Task.Delay(700);
        }

        /// <summary>
        /// Adds a golfer (else the guest Sam) to the golfer's group through the manage-golfers screen (P13's path).
        /// </summary>
        internal static async Task<(ManageRoundGolfersViewModel, RecentSocialInteractionProfileEntryBase)> AddGuestAsync(RecentSocialInteractionProfileEntryBase golfer = null)
        {
            await Get<IRoundGameManager>().LoadRoundDataIfNeededAsync(false, true);
            var golfers = new ManageRoundGolfersViewModel(View<IManageRoundGolfersViewManager>(out _));
            await golfers.Initialize();
            // ??= keeps a golfer the caller passed and builds the off-platform contact Sam Guest
            // only when none is given.
            golfer ??= new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = new OffPlatformContact { FirstName = "Sam", LastName = "Guest" } };
            // The group is the first key of PlayerRoundsByGroupId; a null key is sent as group 0.
            await golfers.AddGolfersAsync(golfers.PlayerRoundsByGroupId.Keys.First() ?? 0, new() { golfer });
            return (golfers, golfer);
        }

        [Fact]
        public async Task P13_AGuestWithoutAnEmailOpensTheirTeeSheet()
        {
            await SignUpAsync();
            await StartRoundAsync();
            await AddGuestAsync();
            // A second view model, initialized after the guest was added, records its calls in
            // screen and loads the group with the guest already in it.
            var golfers = new ManageRoundGolfersViewModel(View<IManageRoundGolfersViewManager>(out var screen));
            await golfers.Initialize();
            // The guest's row carries the entry the screen builds for it, as a tap on the row passes it.
            var round = golfers.PlayerRoundsByGroupId.Values.SelectMany(r => r).Single(r => r.PlayerCustomerId == null);
            // round is the one player round whose PlayerCustomerId is null; Single throws if there
            // is none or more than one.
            var guest = golfers.GetRecentInteraction(CyleRa.Compete.Services.ScoringEngine.Util.PlayerRoundExtensions.GetMainCustomerProfile(round), round);
            await golfers.OpenRoundManageGolfersAsync(golfers.PlayerRoundsByGroupId.Keys.First() ?? 0, guest);
            await screen.Shown(nameof(IManageRoundGolfersViewManager.OpenRoundManageGolfers));
        }

        [Fact]
        public async Task P8_AHoleScoreTheServerRefusesFailsTheUpdateAndRaisesNoScoreUpdate()
        {
            await SignUpAsync();
            await StartRoundAsync();
            var scoring = Get<IRoundScoringService>();
            var round = (await scoring.GetRoundGame(true)).PlayerRound.PlayerRoundId;
            var updates = 0;
            EventHandler counted = (s, e) => updates++;
            // The counter shows whether a refused score still raises ScoreUpdated. Removing the
            // handler in finally keeps it off later tests even when the assertion fails.
            scoring.ScoreUpdated += counted;
            try
            {
                // 21 strokes is more than the server takes for a hole.
                var refused = await Assert.ThrowsAsync<CyleRa.Compete.Services.ScoringEngine.Models.ScorecardException>(() => scoring.UpdateRoundScore(round,
                    new CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetHoleScoreRequest { HoleScores = new List<CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetPlayerRoundHole> { new() { HoleNumber = 1, GrossStrokes = 21 } } }));
                Assert.Equal(CyleRa.Compete.Services.ScoringEngine.Models.ScorecardError.ScoreUpdateFailed, refused.Error);
            }
            finally
            {
                scoring.ScoreUpdated -= counted;
            }
            // Checked after the handler is detached: zero means the failed update raised no
            // ScoreUpdated.
            Assert.Equal(0, updates);
        }

        [Fact]
        public void P12_AStraightHoleGetsAnOutlineThatHoldsAPointLevelWithACorner()
        {
            // Each step adds 0.001 latitude and 0.01 longitude, so the three features lie on one
            // line in degree terms; the outline must still have no NaN coordinate.
            var outline = CyleRa.Compete.Services.AutoScoring.Util.HoleGeometry.GetPolygonFromFeatures(
                CyleRa.Compete.Library.Coordinate.Create(43.0, -89.0), CyleRa.Compete.Library.Coordinate.Create(43.001, -88.99), CyleRa.Compete.Library.Coordinate.Create(43.002, -88.98));
            Assert.DoesNotContain(outline.Points, p => double.IsNaN(p.X) || double.IsNaN(p.Y));

            // The origin is inside the diamond but at the same Y as the corners (1, 0) and (-1,
            // 0); ContainsPoint must still count it inside.
            var diamond = new CyleRa.Compete.Library.Polygon2D(new CyleRa.Compete.Library.Point2D(0, 1), new CyleRa.Compete.Library.Point2D(1, 0),
                new CyleRa.Compete.Library.Point2D(0, -1), new CyleRa.Compete.Library.Point2D(-1, 0));
            Assert.True(CyleRa.Compete.Library.Polygons.ContainsPoint(diamond, new CyleRa.Compete.Library.Point2D(0, 0)));
        }
    }
}
