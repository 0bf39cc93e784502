// Stand-in for the CyleRa Graph API's player rounds and round stats (called by 006's IPlayerRoundsApi and
// IPlayerRoundStatsApi): hole scores with net strokes and Stableford points from the playing handicap, totals,
// reset, finalize, shared scorecards and stats, all computed from the scores entered.
// Part of CoursePlayEndpoints (see CoursePlayEndpoints.cs). Not the real server.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats;
using V1Gender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        #region Scoring

        /// <summary>
        /// The holes a round of this type plays on the course: all, 1-9 or 10-18.
        /// </summary>
        private static int[] RoundHoles(CourseData course, RoundType type) => Enumerable.Range(1, course.Par.Length)
            .Where(h => type == RoundType.Front_9 ? h <= 9 : type != RoundType.Back_9 || h > 9).ToArray();

        /// <summary>
        /// The playing handicap: index x slope / 113 + (rating - par) for the golfer's tee and gender, halved for nine
        /// holes, times the allowance percentage, rounded.
        /// </summary>
        private static int PlayingHandicap(CourseData course, PlayerRoundState round, byte? percentage = null)
        {
            var tee = course.Tees.FirstOrDefault(t => t.Name.Equals(round.Tee, StringComparison.OrdinalIgnoreCase)) ?? course.Tees[0];
            var rating = tee.Ratings.FirstOrDefault(r => (int)r[0] == (round.Player.Gender == V1Gender.Female ? 1 : 0)) ?? tee.Ratings[0];
            var courseHandicap = (double)round.Player.Handicap * rating[2] / 113 + (rating[1] - course.Par.Sum());
            if (RoundHoles(course, round.Type).Length < course.Par.Length)
            {
                courseHandicap /= 2;
            }
            return Math.Max(0, (int)Math.Round(courseHandicap * (percentage ?? round.HandicapPct) / 100, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Every hole of the round with par, stroke index, strokes received and, where scored, gross, net and points.
        /// </summary>
        private static List<PlayerRoundHole> ScoreHoles(CourseData course, PlayerRoundState round, byte? percentage = null)
        {
            var holes = RoundHoles(course, round.Type);
            var index = round.Player.Gender == V1Gender.Female ? course.WomenIndex : course.MenIndex;
            var byDifficulty = holes.OrderBy(h => index[h - 1]).ToList();
            var handicap = PlayingHandicap(course, round, percentage);
            return holes.Select(h =>
            {
                var received = handicap / holes.Length + (byDifficulty.IndexOf(h) < handicap % holes.Length ? 1 : 0);
                var hole = new PlayerRoundHole { HoleNumber = (byte)h, Par = (byte)course.Par[h - 1], HoleHandicap = (byte)index[h - 1], StrokeAdjustment = (byte)received, Status = PlayerRoundHoleStatus.Unscored };
                if (round.Scores.TryGetValue(h, out var s))
                {
                    hole.GrossStrokes = (byte)s.Gross;
                    hole.NetStrokes = (byte)Math.Max(1, s.Gross - received);
                    hole.Points = Math.Max(0, 2 + hole.Par - hole.NetStrokes.Value);
                    hole.Putts = (byte?)s.Putts;
                    hole.PenaltyStrokes = (byte?)s.Penalties;
                    hole.GreenInRegulation = s.Gir;
                    hole.FairwayHit = s.Fairway;
                    hole.Status = round.Finalized ? PlayerRoundHoleStatus.Reviewed : PlayerRoundHoleStatus.Completed;
                }
                return hole;
            }).ToList();
        }

        private static CustomerProfileMicroSummary Micro(Player p) => new()
        {
            CustomerId = p.CustomerId ?? Guid.Empty,
            FirstName = p.Given,
            LastName = p.Family,
            EmailAddress = p.Email,
            Gender = p.Gender
        };

        private static PlayerRoundDetail ToDetail(Store store, PlayerRoundState r)
        {
            var course = store.Course(r.Round.CourseId);
            var tee = course.Tees.FirstOrDefault(t => t.Name.Equals(r.Tee, StringComparison.OrdinalIgnoreCase)) ?? course.Tees[0];
            var rating = tee.Ratings.FirstOrDefault(x => (int)x[0] == (r.Player.Gender == V1Gender.Female ? 1 : 0)) ?? tee.Ratings[0];
            var holes = ScoreHoles(course, r);
            var scored = holes.Where(h => h.Status != PlayerRoundHoleStatus.Unscored).ToList();
            var group = r.Round.Groups.FirstOrDefault(g => g.PlayerIds.Contains(r.Player.Id));
            return new PlayerRoundDetail
            {
                PlayerRoundId = r.Id,
                SharedScorecardId = r.Round.Id,
                GolfOutingId = r.Round.Outing.Id,
                GolfOutingRoundTeeGroupId = group?.Id,
                GolfOutingInfo = new PlayerRoundGolfOutingInfo { GolfOutingId = r.Round.Outing.Id, GolfOutingRoundId = r.Round.Id, GolfOutingPlayerId = r.Player.Id, GolfOutingRoundTeeGroupId = group?.Id },
                PlayerCustomerId = r.Player.CustomerId,
                PlayerDisplayName = r.Player.Name,
                FirstName = r.Player.Given,
                LastName = r.Player.Family,
                PlayerEmailAddress = r.Player.Email,
                PlayerGender = r.Player.Gender,
                PlayerRawHandicap = (float)r.Player.Handicap,
                PlayerRawHandicapDisplay = r.Player.Handicap.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture),
                PlayingHandicap = PlayingHandicap(course, r),
                HandicapPercentage = r.HandicapPct,
                GolfCourseId = course.Id,
                GolfCourse = ToCourse(course),
                NumberOfHoles = (byte)holes.Count,
                MarkerName = tee.Name,
                TeeMarkerInfo = new PlayerRoundTeeMarkerInfo { TeeMarker = tee.Name, CourseTotalRating = rating[1], CourseTotalSlope = (short)rating[2] },
                Notes = r.Notes,
                StartingHole = r.StartingHole,
                ThruHole = scored.Count > 0 ? (byte)scored.Count : null,
                TeeTimeUtc = r.TeeTime,
                IsFinalized = r.Finalized,
                ScoredInProvider = store.ScoredIn(r),
                TotalGrossStrokes = scored.Count > 0 ? (short)scored.Sum(h => h.GrossStrokes) : null,
                TotalNetStrokes = scored.Count > 0 ? (short)scored.Sum(h => h.NetStrokes ?? 0) : null,
                GrossToPar = scored.Count > 0 ? scored.Sum(h => h.GrossStrokes - h.Par) : null,
                NetToPar = scored.Count > 0 ? scored.Sum(h => (h.NetStrokes ?? 0) - h.Par) : null,
                StatsCategory = holes.Count >= 18 ? PlayerRoundStatsCategory.EighteenHoles : PlayerRoundStatsCategory.NineHoles,
                Holes = holes,
                CustomerProfiles = r.Player.CustomerId == null ? new List<CustomerProfileMicroSummary>() : new List<CustomerProfileMicroSummary> { Micro(r.Player) },
                LinkedCompetitions = r.CompetitionId == null ? new List<PlayerRoundLinkedCompetition>() : new List<PlayerRoundLinkedCompetition> { new() { CompetitionId = r.CompetitionId.Value } }
            };
        }

        #endregion
        private static void MapPlayerRounds(WebApplication app, Store store)
        {
            const string root = "/api/v2/scoring/playerRounds";

            // Runs the handler for a live player round that the caller plays or shares an outing with.
            IResult WithPlayerRound(HttpContext context, int playerRoundId, bool ownerOnly, Func<PlayerRoundState, Guid, IResult> handler)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var round = store.PlayerRound(playerRoundId);
                    if (round == null)
                    {
                        return NotFound("player round");
                    }
                    var allowed = round.Player.CustomerId == me || (!ownerOnly && (round.Round.Outing.IsMember(me) || round.Round.Outing.AllowPublicSharingOfScores));
                    return allowed ? handler(round, me) : Fail(StatusCodes.Status403Forbidden, "The player round belongs to another customer.");
                }
            }

            IResult Changeable(PlayerRoundState r, Guid me, Func<IResult> change) =>
                r.Finalized ? Fail(StatusCodes.Status400BadRequest, "The player round is finalized.")
                : r.Player.CustomerId == me || r.Round.Outing.IsMember(me) ? change() : Fail(StatusCodes.Status403Forbidden, "The player round belongs to another customer.");

            // The golfer's rounds, scorecards others kept for them among them (to keep or delete).
            app.MapGet(root, (HttpContext context, int page, int recordsPerPage, bool? finalizedOnly) =>
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var mine = store.PlayerRounds.Where(r => !r.Deleted && r.Player.CustomerId == me && (finalizedOnly != true || r.Finalized))
                        .OrderByDescending(r => r.TeeTime)
                        .Select(r =>
                        {
                            var detail = ToDetail(store, r);
                            return new PlayerRoundSummary { PlayerRoundId = r.Id, GolfCourse = detail.GolfCourse, TeeTimeUtc = r.TeeTime, ThruHole = detail.ThruHole, TotalGrossStrokes = detail.TotalGrossStrokes, ScoredInProvider = detail.ScoredInProvider };
                        });
                    return Ok(GraphAnswers.Page(mine, page, recordsPerPage));
                }
            });

            app.MapGet(root + "/{playerRoundId:int}", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, false, (r, _) => Ok(ToDetail(store, r))));

            app.MapPatch(root + "/{playerRoundId:int}", async (HttpContext context, int playerRoundId, int? competitionId) =>
            {
                var input = await Read<EditPlayerRoundRequest>(context);
                return WithPlayerRound(context, playerRoundId, false, (r, me) => Changeable(r, me, () =>
                {
                    var course = store.Course(r.Round.CourseId);
                    if (input == null || (!string.IsNullOrWhiteSpace(input.TeeMarker) && course.Tees.All(t => !t.Name.Equals(input.TeeMarker, StringComparison.OrdinalIgnoreCase))))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The tee marker is not on this course.");
                    }
                    if (!string.IsNullOrWhiteSpace(input.DisplayName))
                    {
                        var parts = input.DisplayName.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                        r.Player.Given = parts[0];
                        r.Player.Family = parts.Length > 1 ? parts[1] : string.Empty;
                    }
                    r.Player.Gender = input.Gender ?? r.Player.Gender;
                    r.Player.Email = input.PlayerEmailAddress ?? r.Player.Email;
                    r.Player.Handicap = input.PlayerHandicap is { } handicap ? (decimal)handicap : r.Player.Handicap;
                    r.HandicapPct = input.HandicapPercentage > 0 ? input.HandicapPercentage : r.HandicapPct;
                    r.Notes = input.Notes ?? r.Notes;
                    r.StartingHole = input.StartingHole > 0 ? input.StartingHole : r.StartingHole;
                    r.Tee = string.IsNullOrWhiteSpace(input.TeeMarker) ? r.Tee : input.TeeMarker;
                    r.TeeTime = input.TeeTimeUtc == default ? r.TeeTime : input.TeeTimeUtc;
                    r.CompetitionId = competitionId ?? r.CompetitionId;
                    return Ok(ToDetail(store, r));
                }));
            });

            // Hole scores: gross strokes (none or 0 clears the hole), putts, penalties, green and fairway.
            app.MapPut(root + "/{playerRoundId:int}/holes", async (HttpContext context, int playerRoundId, int? competitionId) =>
            {
                var input = await Read<JsonElement>(context);
                return WithPlayerRound(context, playerRoundId, false, (r, me) => Changeable(r, me, () =>
                {
                    var holes = RoundHoles(store.Course(r.Round.CourseId), r.Type);
                    var entries = input.ValueKind == JsonValueKind.Object && TryGet(input, "holeScores", out var list) && list.ValueKind == JsonValueKind.Array ? list.EnumerateArray().ToList() : null;
                    if (entries == null || entries.Count == 0)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "No hole scores were given.");
                    }
                    var parsed = entries.Select(e => (Hole: Int(e, "holeNumber") ?? 0, Gross: Int(e, "grossStrokes"), Entry: e)).ToList();
                    if (parsed.Any(p => !holes.Contains(p.Hole)) || parsed.Any(p => p.Gross is < 0 or > 20))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "A hole score is outside the round's holes or strokes.");
                    }
                    foreach (var (hole, gross, e) in parsed)
                    {
                        if (!(gross > 0))
                        {
                            r.Scores.Remove(hole);
                            continue;
                        }
                        var putts = Int(e, "putts");
                        r.Scores[hole] = new HoleScoreState
                        {
                            Gross = gross.Value,
                            Putts = putts is { } p && p <= gross ? p : null,
                            Penalties = Int(e, "penaltyStrokes"),
                            Gir = TryGet(e, "greenInRegulation", out var gir) && gir.ValueKind is JsonValueKind.True or JsonValueKind.False ? gir.GetBoolean() : null,
                            Fairway = TryGet(e, "fairwayHit", out var fw) ? fw.ValueKind == JsonValueKind.Number ? (FairwayHit)fw.GetInt32() : Enum.TryParse<FairwayHit>(fw.GetString(), true, out var f) ? f : null : null
                        };
                    }
                    r.CompetitionId = competitionId ?? r.CompetitionId;
                    return Ok(ToDetail(store, r));
                }));
            });

            app.MapPut(root + "/{playerRoundId:int}/holes/resetScore", async (HttpContext context, int playerRoundId) =>
            {
                var input = await Read<ResetHoleScoresRequest>(context);
                return WithPlayerRound(context, playerRoundId, false, (r, me) => Changeable(r, me, () =>
                {
                    foreach (var hole in input?.Holes?.Count > 0 ? input.Holes : r.Scores.Keys.ToList())
                    {
                        r.Scores.Remove(hole);
                    }
                    return Ok(ToDetail(store, r));
                }));
            });

            app.MapPost(root + "/{playerRoundId:int}/finalize", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, false, (r, me) => Changeable(r, me, () =>
                {
                    if (r.Scores.Count == 0)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "A round without scores can't be finalized.");
                    }
                    r.Finalized = true;
                    // The host's saved card is final for the registered golfers of their group whose scores they kept (who took
                    // up no card of their own): those golfers keep or delete it.
                    if (r.Player.CustomerId == me && r.Round.Outing.Admin == me)
                    {
                        foreach (var kept in store.RoundsOf(r.Round).Where(k => k != r && k.Player.CustomerId != null && !k.Accepted && k.Scores.Count > 0
                            && r.Round.Groups.Any(g => g.PlayerIds.Contains(r.Player.Id) && g.PlayerIds.Contains(k.Player.Id))))
                        {
                            kept.Finalized = true;
                        }
                    }
                    return Ok(ToDetail(store, r));
                })));

            // A scorecard someone else kept for this customer: accepting keeps it, rejecting drops it.
            app.MapPut(root + "/{playerRoundId:int}/accept", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, true, (r, _) =>
                {
                    r.Accepted = true;
                    return Done();
                }));
            app.MapDelete(root + "/{playerRoundId:int}/reject", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, true, (r, _) =>
                {
                    r.Deleted = true;
                    return Done();
                }));
            app.MapDelete("/api/v2/scoring/sharedScorecards/{sharedScorecardId:int}/rounds/{playerRoundId:int}", (HttpContext context, int sharedScorecardId, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, false, (r, me) =>
                {
                    if (r.Round.Id != sharedScorecardId)
                    {
                        return NotFound("player round on this scorecard");
                    }
                    if (r.Player.CustomerId != me && r.Round.Outing.Admin != me)
                    {
                        return Fail(StatusCodes.Status403Forbidden, "The player round belongs to another customer.");
                    }
                    r.Deleted = true;
                    return Done();
                }));

            app.MapGet(root + "/stats/summary", (HttpContext context, int numberOfHoles) =>
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                if (numberOfHoles != 9 && numberOfHoles != 18)
                {
                    return Fail(StatusCodes.Status400BadRequest, "Stats are kept for 9 or 18 holes.");
                }
                lock (store)
                {
                    var rounds = store.PlayerRounds.Where(r => !r.Deleted && r.Finalized && r.Player.CustomerId == me)
                        .Select(r => ScoreHoles(store.Course(r.Round.CourseId), r))
                        .Where(h => h.Count == numberOfHoles).ToList();
                    return Ok(Stats(rounds));
                }
            });
        }

        private static GetPlayerRoundStatsSummaryResponse Stats(List<List<PlayerRoundHole>> rounds)
        {
            var holes = rounds.SelectMany(r => r).Where(h => h.Status != PlayerRoundHoleStatus.Unscored).ToList();
            decimal Avg(IEnumerable<decimal> values) => values.Any() ? values.Average() : 0;
            decimal Share(Func<PlayerRoundHole, bool> test) => holes.Count == 0 ? 0 : (decimal)holes.Count(test) / holes.Count;
            var withFairway = holes.Where(h => h.Par > 3 && h.FairwayHit != null).ToList();
            var withGreen = holes.Where(h => h.GreenInRegulation != null).ToList();
            var totals = rounds.Select(r => r.Sum(h => h.GrossStrokes)).Where(t => t > 0).ToList();
            return new GetPlayerRoundStatsSummaryResponse
            {
                HoleScoreStats = new PlayerRoundHoleScoreStats
                {
                    AverageStrokesOverall = Avg(holes.Select(h => (decimal)h.GrossStrokes)),
                    AverageStrokesFrontNine = Avg(holes.Where(h => h.HoleNumber <= 9).Select(h => (decimal)h.GrossStrokes)),
                    AverageStrokesBackNine = Avg(holes.Where(h => h.HoleNumber > 9).Select(h => (decimal)h.GrossStrokes)),
                    AverageStrokesPar3 = Avg(holes.Where(h => h.Par == 3).Select(h => (decimal)h.GrossStrokes)),
                    AverageStrokesPar4 = Avg(holes.Where(h => h.Par == 4).Select(h => (decimal)h.GrossStrokes)),
                    AverageStrokesPar5 = Avg(holes.Where(h => h.Par == 5).Select(h => (decimal)h.GrossStrokes)),
                    AveragePutts = Avg(holes.Where(h => h.Putts != null).Select(h => (decimal)h.Putts.Value)),
                    FairwayHitPercent = withFairway.Count == 0 ? 0 : (decimal)withFairway.Count(h => h.FairwayHit == FairwayHit.Hit) / withFairway.Count,
                    GreensInRegulation = withGreen.Count == 0 ? 0 : (decimal)withGreen.Count(h => h.GreenInRegulation == true) / withGreen.Count,
                    PercentAlbatross = Share(h => h.GrossStrokes - h.Par <= -3),
                    PercentEagle = Share(h => h.GrossStrokes - h.Par == -2),
                    PercentBirdie = Share(h => h.GrossStrokes - h.Par == -1),
                    PercentPar = Share(h => h.GrossStrokes == h.Par),
                    PercentBogey = Share(h => h.GrossStrokes - h.Par == 1),
                    PercentDoubleBogey = Share(h => h.GrossStrokes - h.Par == 2),
                    PercentTripleBogey = Share(h => h.GrossStrokes - h.Par >= 3)
                },
                RoundLifetimeAverages = new PlayerRoundLifetimeAverages
                {
                    AverageGrossStrokesUnRounded = Avg(totals.Select(t => (decimal)t)),
                    AveragePuttsUnRounded = Avg(rounds.Where(r => r.Any(h => h.Putts != null)).Select(r => (decimal)r.Sum(h => h.Putts ?? 0))),
                    BestTotalGross = totals.Count > 0 ? totals.Min() : 0,
                    WorstTotalGross = totals.Count > 0 ? totals.Max() : 0
                }
            };
        }

        private static bool TryGet(JsonElement e, string name, out JsonElement value)
        {
            foreach (var p in e.EnumerateObject())
            {
                if (p.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind != JsonValueKind.Null)
                {
                    value = p.Value;
                    return true;
                }
            }
            value = default;
            return false;
        }

        private static int? Int(JsonElement e, string name) =>
            TryGet(e, name, out var v) ? v.ValueKind == JsonValueKind.Number ? v.GetInt32() : int.TryParse(v.GetString(), out var i) ? i : null : null;
    }
}
