// Part of the stand-in for the CyleRa Graph API (see CoursePlayEndpoints.cs): the rest of the handicap provider that 006's
// ILinkedHandicapApi calls once a golfer is linked: posting a score (a finalized round of the golfer's, kept once, its
// player round then scored in the provider), the handicap revision history (one revision per posted score, the index
// computed from the posted scores' differentials) and revoking the customer's access (the link is forgotten).
using System.Globalization;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        /// <summary>
        /// A score posted to the provider: the round's gross and its tee's rating and slope.
        /// </summary>
        private sealed record PostedScore(int PlayerRoundId, DateTime PlayedAt, int Gross, float Rating, short Slope, bool NineHoles)
        {
            /// <summary>
            /// The score differential, 113 / slope x (gross - rating); a nine-hole score against half the rating, doubled.
            /// </summary>
            public double Differential => Math.Round(113.0 / Slope * (NineHoles ? 2 * (Gross - Rating / 2) : Gross - Rating), 1);
        }

        private sealed partial class Store
        {
            /// <summary>The scores posted per golfer id, in the order posted.</summary>
            public readonly Dictionary<string, List<PostedScore>> PostedScores = new();

            /// <summary>The provider a player round's score was posted to, else null.</summary>
            public PlayerRoundScoredInProvider ScoredIn(PlayerRoundState round) =>
                PostedScores.Values.Any(s => s.Any(p => p.PlayerRoundId == round.Id)) ? new PlayerRoundScoredInProvider { ProviderName = Provider } : null;
        }

        /// <summary>
        /// The handicap index from the last 20 differentials: the lowest 1 to 8 of them averaged as the number of scores
        /// allows (with the adjustment for 3, 4 and 6 scores), at most 54; none with fewer than 3.
        /// </summary>
        private static float? HandicapIndex(IEnumerable<PostedScore> scores)
        {
            var lowest = scores.TakeLast(20).Select(s => s.Differential).OrderBy(d => d).ToList();
            var (count, adjustment) = lowest.Count switch
            {
                < 3 => (0, 0.0),
                3 => (1, -2.0),
                4 => (1, -1.0),
                5 => (1, 0.0),
                6 => (2, -1.0),
                <= 8 => (2, 0.0),
                <= 11 => (3, 0.0),
                <= 14 => (4, 0.0),
                <= 16 => (5, 0.0),
                <= 18 => (6, 0.0),
                19 => (7, 0.0),
                _ => (8, 0.0)
            };
            return count == 0 ? null : (float)Math.Min(54, Math.Round(lowest.Take(count).Average() + adjustment, 1));
        }

        private static void MapHandicapAccess(WebApplication app, Store store)
        {
            const string golfer = "/api/v2/{provider}/golfer/{golferId}";

            // Runs action on the signed-in customer's own linked golfer, refusing any other.
            IResult Own(HttpContext context, string provider, string golferId, Func<Guid, AccessGolfer, IResult> action)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    return store.Golfers.TryGetValue(me, out var g) && g.GolferId == golferId && Provider.Equals(provider, StringComparison.OrdinalIgnoreCase)
                        ? action(me, g)
                        : Fail(StatusCodes.Status403Forbidden, "The golfer is not linked to this customer.");
                }
            }

            // Newest first: each posted score's date and the index as it stood after that score (the linked index
            // until three scores are posted), within the dates asked for, as many as asked for.
            app.MapPost(golfer + "/handicapHistory", async (HttpContext context, string provider, string golferId) =>
            {
                var input = await Read<HandicapHistoryRequest>(context);
                return Own(context, provider, golferId, (_, g) =>
                {
                    var posted = store.PostedScores.TryGetValue(g.GolferId, out var list) ? list.OrderBy(s => s.PlayedAt).ToList() : new List<PostedScore>();
                    var revisions = posted
                        .Select((s, i) => new HandicapRevision { RevisionDate = s.PlayedAt, HandicapIndex = HandicapIndex(posted.Take(i + 1)) ?? g.HandicapIndexValue })
                        .Where(r => (input?.StartDate == null || r.RevisionDate >= input.StartDate.Value.Date) && (input?.EndDate == null || r.RevisionDate <= input.EndDate.Value))
                        .Reverse()
                        .Take(input?.RevisionCount ?? int.MaxValue)
                        .ToList();
                    return Ok(new HandicapHistory { HandicapRevisions = revisions });
                });
            });
            app.MapPost(golfer + "/postScores", async (HttpContext context, string provider, string golferId) =>
            {
                var input = await Read<GolferPostScoresRequest>(context);
                return Own(context, provider, golferId, (me, g) =>
                {
                    if (input?.GolfOutingId == null || input.GolfOutingRoundId == null || !Enum.IsDefined(input.Holes))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "A posted score needs its round and whether it covers nine or eighteen holes.");
                    }
                    var round = store.Round(input.GolfOutingId.Value, input.GolfOutingRoundId.Value) is { } outingRound
                        ? store.RoundsOf(outingRound).FirstOrDefault(r => r.Player.CustomerId == me)
                        : null;
                    if (round == null)
                    {
                        return NotFound("golfer's round");
                    }
                    var detail = ToDetail(store, round);
                    if (!round.Finalized || detail.ScoredInProvider != null)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "Only a finished round not posted before can be posted.");
                    }
                    var nine = input.Holes == Holes.NineHoles;
                    if (round.Scores.Count < (nine ? 9 : 18))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "Every hole of the score must be played.");
                    }
                    var playedAt = DateTime.TryParseExact(input.PlayedAt, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : round.TeeTime.Date;
                    if (!store.PostedScores.TryGetValue(g.GolferId, out var scores))
                    {
                        store.PostedScores[g.GolferId] = scores = new List<PostedScore>();
                    }
                    scores.Add(new PostedScore(round.Id, playedAt, detail.TotalGrossStrokes ?? 0, detail.TeeMarkerInfo.CourseTotalRating, detail.TeeMarkerInfo.CourseTotalSlope, nine));
                    if (HandicapIndex(scores) is { } index)
                    {
                        g.HandicapIndexValue = index;
                        g.HandicapIndexDisplay = index.ToString("0.0", CultureInfo.InvariantCulture);
                    }
                    return Ok(new Golf.Abstractions.EmptyResponse { ResultMetadata = GraphAnswers.Success });
                });
            });
            app.MapDelete(golfer + "/revoke", (HttpContext context, string provider, string golferId) => Own(context, provider, golferId, (me, _) =>
            {
                store.Golfers.Remove(me);
                return Ok(new Golf.Abstractions.EmptyResponse { ResultMetadata = GraphAnswers.Success });
            }));
        }
    }
}
