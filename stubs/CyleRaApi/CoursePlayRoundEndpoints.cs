// Stand-in for the CyleRa Graph API's golf outings, player rounds and round stats (called by 006's IGolfOutingsApi,
// IPlayerRoundsApi and IPlayerRoundStatsApi): outings with players, rounds and tee groups, one player round per
// golfer, hole scores with net strokes and Stableford points from the playing handicap, totals and stats computed
// from the scores entered. Part of CoursePlayEndpoints (see CoursePlayEndpoints.cs). Not the real server.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats;
using Golf.Abstractions.Paging;
using V1Gender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        private sealed class Outing
        {
            public int Id;
            public string Title;
            public int MaxPlayers;
            public string JoinCode;
            public bool IsDraft, AllowNonAdminInvites, AllowPublicAccess, AllowPublicSharingOfScores;
            public Guid Admin;
            public readonly List<Player> Players = new();
            public readonly List<OutingRound> Rounds = new();

            public IEnumerable<Player> Active => Players.Where(p => !p.Removed);

            public bool IsMember(Guid me) => Admin == me || Active.Any(p => p.CustomerId == me);
        }

        private sealed class Player
        {
            public int Id;
            public Guid? CustomerId;
            public int? ContactId;
            public string Email, Given, Family;
            public V1Gender Gender;
            public decimal Handicap;
            public bool Removed;

            public string Name => $"{Given} {Family}".Trim();
        }

        private sealed class OutingRound
        {
            public int Id;
            public Outing Outing;
            public int CourseId;
            public byte HandicapPct;
            public RoundType Type;
            public DateTime TeeTime;
            public CustomerProfileMicroSummary CreatedBy;
            public readonly List<TeeGroup> Groups = new();
            public readonly List<SideGame> SideGames = new();
        }

        private sealed class TeeGroup
        {
            public int Id;
            public string Name;
            public int Max;
            public DateTime TeeOff;
            public readonly List<int> PlayerIds = new();
        }

        private sealed class PlayerRoundState
        {
            public int Id;
            public OutingRound Round;
            public Player Player;
            public string Tee;
            public byte? StartingHole;
            public RoundType Type;
            public DateTime TeeTime;
            public string Notes;
            public byte HandicapPct;
            public bool Finalized, Deleted;
            public int? CompetitionId;
            public readonly SortedDictionary<int, HoleScoreState> Scores = new();
        }

        private sealed class HoleScoreState
        {
            public int Gross;
            public int? Putts, Penalties;
            public bool? Gir;
            public FairwayHit? Fairway;
        }

        private sealed partial class Store
        {
            public readonly List<Outing> Outings = new();
            public readonly List<PlayerRoundState> PlayerRounds = new();

            public Outing Outing(int id) => Outings.FirstOrDefault(o => o.Id == id);

            public OutingRound Round(int outingId, int roundId) => Outing(outingId)?.Rounds.FirstOrDefault(r => r.Id == roundId);

            public PlayerRoundState PlayerRound(int id) => PlayerRounds.FirstOrDefault(r => r.Id == id && !r.Deleted);

            public IEnumerable<PlayerRoundState> RoundsOf(OutingRound round) => PlayerRounds.Where(r => r.Round == round && !r.Deleted && !r.Player.Removed);
        }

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

        #region Outing answers

        private static GolfOutingPlayer ToPlayer(Player p) => new()
        {
            GolfOutingPlayerId = p.Id,
            EmailAddress = p.Email,
            GivenName = p.Given,
            FamilyName = p.Family,
            Gender = p.Gender,
            OffPlatformContactId = p.ContactId,
            Removed = p.Removed,
            PlayerCustomerProfile = p.CustomerId == null ? null : new CustomerProfileSummary { CustomerId = p.CustomerId.Value, FirstName = p.Given, LastName = p.Family, EmailAddress = p.Email, Gender = p.Gender, PrimaryHandicap = new CustomerHandicap { HandicapValue = (float)p.Handicap } }
        };

        private static GolfCourseSummary ToCourseSummary(CourseData c) => new()
        {
            GolfCourseId = c.Id,
            CourseName = c.Name,
            DisplayName = c.Name,
            Address = new SanitizedAddress { City = c.City, StateProvince = c.State, Country = c.Country }
        };

        private static GolfOutingRoundSummary ToRoundSummary(Store store, OutingRound r) => new()
        {
            GolfOutingRoundId = r.Id,
            GolfCourseSummary = ToCourseSummary(store.Course(r.CourseId)),
            Status = store.RoundsOf(r).Any() && store.RoundsOf(r).All(p => p.Finalized) ? GolfOutingRoundStatus.Completed : GolfOutingRoundStatus.InProgress
        };

        private static GolfOutingDetail ToOuting(Store store, Outing o) => new()
        {
            GolfOutingId = o.Id,
            Title = o.Title,
            MaxPlayerCount = o.MaxPlayers,
            JoinCode = o.JoinCode,
            AllowNonAdminInvites = o.AllowNonAdminInvites,
            AllowPublicAccess = o.AllowPublicAccess,
            AllowPublicSharingOfScores = o.AllowPublicSharingOfScores,
            PlayerListPaginated = Page(o.Active.Select(ToPlayer), 1, 0),
            RoundSummariesPaginated = Page(o.Rounds.Select(r => ToRoundSummary(store, r)), 1, 0)
        };

        private static GolfOutingRoundDetail ToRound(Store store, OutingRound r) => new()
        {
            GolfOutingRoundId = r.Id,
            GolfOutingId = r.Outing.Id,
            GolfCourseSummary = ToCourseSummary(store.Course(r.CourseId)),
            CreatedBy = r.CreatedBy,
            HandicapPercentage = r.HandicapPct,
            RoundHoleType = r.Type,
            TeeTimeUtc = r.TeeTime,
            NumberOfSideGames = r.SideGames.Count,
            PlayerRounds = store.RoundsOf(r).Select(p => ToDetail(store, p)).ToList()
        };

        private static GolfOutingRoundTeeGroup ToGroup(Store store, OutingRound r, TeeGroup g) => new()
        {
            TeeGroupId = g.Id,
            GolfOutingRoundId = r.Id,
            TeeGroupName = g.Name,
            MaxPlayerCount = g.Max,
            TeeOffTimeUtc = g.TeeOff,
            Players = g.PlayerIds.Select(id => r.Outing.Players.First(p => p.Id == id)).Where(p => !p.Removed).Select(p => new GolfOutingRoundPlayer
            {
                GolfOutingPlayerId = p.Id,
                PlayerRoundId = store.RoundsOf(r).FirstOrDefault(x => x.Player == p)?.Id ?? 0,
                GivenName = p.Given,
                FamilyName = p.Family,
                PlayerCustomerProfile = ToPlayer(p).PlayerCustomerProfile
            }).ToList()
        };

        private static OutingRound NewRound(Store store, Outing outing, CreateGolfOutingRoundRequest input, CustomerProfileMicroSummary createdBy) => new()
        {
            Id = store.NewId(),
            Outing = outing,
            CourseId = input.GolfCourseId,
            HandicapPct = input.HandicapPercentage == 0 ? (byte)100 : input.HandicapPercentage,
            Type = input.RoundHoleType,
            TeeTime = input.TeeTimeUtc == default ? DateTime.UtcNow : input.TeeTimeUtc,
            CreatedBy = createdBy
        };

        /// <summary>
        /// Why this round can't be created, or null.
        /// </summary>
        private static string CheckRound(Store store, CreateGolfOutingRoundRequest input)
        {
            var course = input == null ? null : store.Course(input.GolfCourseId);
            if (course == null)
            {
                return "The golf course does not exist.";
            }
            return RoundHoles(course, input.RoundHoleType).Length == 0 ? "The golf course has no holes for this round type." : null;
        }

        #endregion

        private static void MapOutings(WebApplication app, Store store)
        {
            const string root = "/api/v2/golfOuting";

            // Runs the handler for a signed-in member of the outing (or, with anyone, any signed-in customer).
            IResult WithOuting(HttpContext context, int outingId, bool anyone, Func<Outing, Guid, CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse, IResult> handler)
            {
                var profile = CustomerEndpoints.GetSignedInCustomer(context);
                if (CustomerId(profile) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var outing = store.Outing(outingId);
                    if (outing == null)
                    {
                        return NotFound("golf outing");
                    }
                    if (!anyone && !outing.IsMember(me))
                    {
                        return Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                    }
                    return handler(outing, me, profile);
                }
            }

            IResult WithRound(HttpContext context, int outingId, int roundId, bool anyone, Func<OutingRound, Guid, IResult> handler) =>
                WithOuting(context, outingId, anyone, (outing, me, _) => outing.Rounds.FirstOrDefault(r => r.Id == roundId) is { } round ? handler(round, me) : NotFound("golf outing round"));

            app.MapPost(root, async (HttpContext context) =>
            {
                var input = await Read<CreateGolfOutingRequest>(context);
                var profile = CustomerEndpoints.GetSignedInCustomer(context);
                if (CustomerId(profile) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    if (input?.Rounds == null || input.Rounds.Count == 0 || input.Rounds.Any(r => CheckRound(store, r) != null))
                    {
                        return Fail(StatusCodes.Status400BadRequest, input?.Rounds?.Select(r => CheckRound(store, r)).FirstOrDefault(m => m != null) ?? "An outing needs a round.");
                    }
                    var outing = new Outing { Id = store.NewId(), Title = input.Title, MaxPlayers = input.MaxPlayerCount > 0 ? input.MaxPlayerCount : 4, Admin = me, JoinCode = Guid.NewGuid().ToString("N")[..6].ToUpperInvariant() };
                    var host = new Player { Id = store.NewId(), CustomerId = me, Email = profile.EmailAddress, Given = profile.FirstName, Family = profile.LastName, Gender = ToGender(profile.Gender), Handicap = input.RoundHandicapIndex ?? (decimal)(profile.PrimaryHandicap ?? profile.ManualHandicap ?? 0) };
                    outing.Players.Add(host);
                    foreach (var request in input.Rounds)
                    {
                        var round = NewRound(store, outing, request, Micro(host));
                        foreach (var template in input.TeeGroups ?? new List<CreateGolfOutingRequest.TeeGroupTemplate>())
                        {
                            round.Groups.Add(new TeeGroup { Id = store.NewId(), Name = template.TeeGroupName, Max = template.MaxPlayerCount > 0 ? template.MaxPlayerCount : 4, TeeOff = round.TeeTime });
                        }
                        outing.Rounds.Add(round);
                    }
                    store.Outings.Add(outing);
                    return Ok(ToOuting(store, outing));
                }
            });

            app.MapGet(root + "/{golfOutingId:int}", (HttpContext context, int golfOutingId) =>
                WithOuting(context, golfOutingId, true, (o, _, _) => Ok(ToOuting(store, o))));

            app.MapPut(root + "/{golfOutingId:int}", async (HttpContext context, int golfOutingId) =>
            {
                var input = await Read<EditGolfOutingRequest>(context);
                return WithOuting(context, golfOutingId, false, (o, me, _) =>
                {
                    if (o.Admin != me)
                    {
                        return Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                    }
                    if (input == null || input.MaxPlayerCount < o.Active.Count())
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The max number of players is below the players already in the outing.");
                    }
                    o.Title = input.Title ?? o.Title;
                    o.IsDraft = input.IsDraft;
                    o.MaxPlayers = input.MaxPlayerCount;
                    o.JoinCode = string.IsNullOrWhiteSpace(input.JoinCode) ? o.JoinCode : input.JoinCode;
                    o.AllowNonAdminInvites = input.AllowNonAdminInvites;
                    o.AllowPublicAccess = input.AllowPublicAccess;
                    o.AllowPublicSharingOfScores = input.AllowPublicSharingOfScores;
                    return Ok(ToOuting(store, o));
                });
            });

            app.MapGet(root + "/{golfOutingId:int}/players", (HttpContext context, int golfOutingId, int page, int recordsPerPage) =>
                WithOuting(context, golfOutingId, true, (o, _, _) => Ok(Page(o.Active.Select(ToPlayer), page, recordsPerPage))));

            // The admin adds anyone; a member too when non-admin invites are allowed; anyone adds themselves to a
            // public outing. A customer or contact already in the outing is not added twice.
            app.MapPost(root + "/{golfOutingId:int}/players", async (HttpContext context, int golfOutingId) =>
            {
                var input = await Read<AddGolfOutingPlayerRequest>(context);
                return WithOuting(context, golfOutingId, true, (o, me, _) =>
                {
                    var entries = input?.Players ?? new List<AddGolfOutingPlayerRequest.PlayerEntry>();
                    var onlySelf = entries.Count > 0 && entries.All(e => e.PlayerCustomerId == me);
                    if (!(o.Admin == me || (o.AllowNonAdminInvites && o.IsMember(me)) || (o.AllowPublicAccess && onlySelf)))
                    {
                        return Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                    }
                    if (entries.Count == 0 || entries.Any(e => e.PlayerCustomerId == null && string.IsNullOrWhiteSpace(e.GivenName) && string.IsNullOrWhiteSpace(e.FamilyName)))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "Every player needs a customer or a name.");
                    }
                    Player Existing(AddGolfOutingPlayerRequest.PlayerEntry e) => o.Active.FirstOrDefault(p =>
                        (e.PlayerCustomerId != null && p.CustomerId == e.PlayerCustomerId) || (e.OffPlatformContactId != null && p.ContactId == e.OffPlatformContactId));
                    var added = entries.Where(e => Existing(e) == null).ToList();
                    if (o.Active.Count() + added.Count > o.MaxPlayers)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The max number of players configured would be exceeded by this request.");
                    }
                    Player last = null;
                    foreach (var e in entries)
                    {
                        last = Existing(e);
                        if (last == null)
                        {
                            last = new Player { Id = store.NewId(), CustomerId = e.PlayerCustomerId, ContactId = e.OffPlatformContactId, Email = e.EmailAddress?.Trim(), Given = e.GivenName?.Trim(), Family = e.FamilyName?.Trim(), Gender = e.Gender, Handicap = e.RoundHandicapIndex ?? e.Handicap };
                            o.Players.Add(last);
                        }
                    }
                    return Ok(ToPlayer(last));
                });
            });

            app.MapDelete(root + "/{golfOutingId:int}/players/{playerId:int}", (HttpContext context, int golfOutingId, int playerId) =>
                WithOuting(context, golfOutingId, false, (o, _, _) =>
                {
                    var player = o.Active.FirstOrDefault(p => p.Id == playerId);
                    if (player == null)
                    {
                        return NotFound("golf outing player");
                    }
                    player.Removed = true;
                    o.Rounds.ForEach(r => r.Groups.ForEach(g => g.PlayerIds.Remove(playerId)));
                    return Ok(ToPlayer(player));
                }));

            app.MapPut(root + "/{golfOutingId:int}/players/{playerId:int}", async (HttpContext context, int golfOutingId, int playerId) =>
            {
                var input = await Read<EditGolfOutingPlayerRequest>(context);
                return WithOuting(context, golfOutingId, false, (o, _, _) =>
                {
                    var player = o.Active.FirstOrDefault(p => p.Id == playerId);
                    if (player == null)
                    {
                        return NotFound("golf outing player");
                    }
                    if (input == null || (string.IsNullOrWhiteSpace(input.GivenName) && string.IsNullOrWhiteSpace(input.FamilyName)))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "A golfer needs a name.");
                    }
                    player.Given = input.GivenName?.Trim();
                    player.Family = input.FamilyName?.Trim();
                    player.Email = input.EmailAddress?.Trim();
                    player.Gender = input.Gender;
                    return Ok(ToPlayer(player));
                });
            });

            app.MapGet(root + "/{golfOutingId:int}/players/self", (HttpContext context, int golfOutingId) =>
                WithOuting(context, golfOutingId, true, (o, me, _) => o.Active.FirstOrDefault(p => p.CustomerId == me) is { } p ? Ok(ToPlayer(p)) : NotFound("golf outing player")));

            // An invited golfer (by customer or e-mail) takes the place; otherwise a public outing adds them.
            app.MapPut(root + "/{golfOutingId:int}/players/accept-invite", (HttpContext context, int golfOutingId) =>
                WithOuting(context, golfOutingId, true, (o, me, profile) =>
                {
                    var invited = o.Active.FirstOrDefault(p => p.CustomerId == me)
                        ?? o.Active.FirstOrDefault(p => p.CustomerId == null && string.Equals(p.Email, profile.EmailAddress, StringComparison.OrdinalIgnoreCase));
                    if (invited == null)
                    {
                        if (!o.AllowPublicAccess)
                        {
                            return Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                        }
                        if (o.Active.Count() >= o.MaxPlayers)
                        {
                            return Fail(StatusCodes.Status400BadRequest, "The max number of players configured would be exceeded by this request.");
                        }
                        invited = new Player { Id = store.NewId(), Gender = ToGender(profile.Gender), Handicap = (decimal)(profile.PrimaryHandicap ?? profile.ManualHandicap ?? 0) };
                        o.Players.Add(invited);
                    }
                    invited.CustomerId = me;
                    invited.Email = profile.EmailAddress;
                    invited.Given ??= profile.FirstName;
                    invited.Family ??= profile.LastName;
                    return Ok(new Golf.Abstractions.EmptyResponse { ResultMetadata = Success });
                }));

            app.MapGet(root + "/{golfOutingId:int}/rounds", (HttpContext context, int golfOutingId) =>
                WithOuting(context, golfOutingId, true, (o, _, _) => Ok(Page(o.Rounds.Select(r => ToRoundSummary(store, r)), 1, 0))));

            app.MapPost(root + "/{golfOutingId:int}/rounds", async (HttpContext context, int golfOutingId) =>
            {
                var input = await Read<CreateGolfOutingRoundRequest>(context);
                return WithOuting(context, golfOutingId, false, (o, me, _) =>
                {
                    if (o.Admin != me)
                    {
                        return Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                    }
                    if (CheckRound(store, input) is { } refused)
                    {
                        return Fail(StatusCodes.Status400BadRequest, refused);
                    }
                    var round = NewRound(store, o, input, Micro(o.Players.First(p => p.CustomerId == me)));
                    o.Rounds.Add(round);
                    return Ok(ToRound(store, round));
                });
            });

            app.MapGet(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}", (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
                WithRound(context, golfOutingId, golfOutingRoundId, true, (r, _) => Ok(ToRound(store, r))));

            app.MapGet(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/teeGroups", (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
                WithRound(context, golfOutingId, golfOutingRoundId, true, (r, _) => Ok((IList<GolfOutingRoundTeeGroup>)r.Groups.Select(g => ToGroup(store, r, g)).ToList())));

            app.MapPost(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/teeGroups", async (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
            {
                var input = await Read<CreateGolfOutingRoundTeeGroupRequest>(context);
                return WithRound(context, golfOutingId, golfOutingRoundId, false, (r, _) =>
                {
                    var group = new TeeGroup { Id = store.NewId(), Name = string.IsNullOrWhiteSpace(input?.TeeGroupName) ? $"Group {r.Groups.Count + 1}" : input.TeeGroupName, Max = input?.MaxPlayerCount > 0 ? input.MaxPlayerCount : 4, TeeOff = input?.TeeOffTimeUtc ?? r.TeeTime };
                    r.Groups.Add(group);
                    return Ok(ToGroup(store, r, group));
                });
            });

            app.MapPut(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/teeGroups/{teeGroupId:int}", async (HttpContext context, int golfOutingId, int golfOutingRoundId, int teeGroupId) =>
            {
                var input = await Read<JsonElement>(context);
                return WithRound(context, golfOutingId, golfOutingRoundId, false, (r, _) =>
                {
                    var group = r.Groups.FirstOrDefault(g => g.Id == teeGroupId);
                    if (group == null)
                    {
                        return NotFound("tee group");
                    }
                    if (input.ValueKind == JsonValueKind.Object)
                    {
                        foreach (var p in input.EnumerateObject())
                        {
                            if (p.NameEquals("teeGroupName") && p.Value.ValueKind == JsonValueKind.String && !string.IsNullOrWhiteSpace(p.Value.GetString()))
                            {
                                group.Name = p.Value.GetString();
                            }
                            else if (p.NameEquals("maxPlayerCount") && p.Value.TryGetInt32(out var max) && max >= group.PlayerIds.Count && max > 0)
                            {
                                group.Max = max;
                            }
                            else if (p.NameEquals("teeOffTimeUtc") && p.Value.TryGetDateTime(out var time))
                            {
                                group.TeeOff = time;
                            }
                        }
                    }
                    return Done();
                });
            });

            app.MapDelete(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/teeGroups/{teeGroupId:int}", (HttpContext context, int golfOutingId, int golfOutingRoundId, int teeGroupId) =>
                WithRound(context, golfOutingId, golfOutingRoundId, false, (r, _) =>
                {
                    var group = r.Groups.FirstOrDefault(g => g.Id == teeGroupId);
                    if (group == null)
                    {
                        return NotFound("tee group");
                    }
                    r.Groups.Remove(group);
                    return Done();
                }));

            // Each player moves to the named group; a full group refuses the whole request.
            app.MapPut(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/teeGroups/assignments", async (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
            {
                var input = await Read<AssignPlayersToTeeGroupsRequest>(context);
                return WithRound(context, golfOutingId, golfOutingRoundId, false, (r, _) =>
                {
                    var assignments = input?.Assignments ?? new List<AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment>();
                    if (assignments.Any(a => r.Groups.All(g => g.Id != a.GolfOutingRoundTeeGroupId) || r.Outing.Active.All(p => p.Id != a.GolfOutingPlayerId)))
                    {
                        return NotFound("tee group or player");
                    }
                    var moved = assignments.Select(a => a.GolfOutingPlayerId).ToHashSet();
                    var full = r.Groups.FirstOrDefault(g => g.PlayerIds.Count(id => !moved.Contains(id)) + assignments.Count(a => a.GolfOutingRoundTeeGroupId == g.Id) > g.Max);
                    if (full != null)
                    {
                        return Fail(StatusCodes.Status400BadRequest, $"The tee group {full.Name} would exceed its max number of players.");
                    }
                    r.Groups.ForEach(g => g.PlayerIds.RemoveAll(moved.Contains));
                    assignments.ForEach(a => r.Groups.First(g => g.Id == a.GolfOutingRoundTeeGroupId).PlayerIds.Add(a.GolfOutingPlayerId));
                    return Done();
                });
            });

            // One player round per golfer and outing round: asking again answers the existing one.
            app.MapPost(root + "/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/players/{playerId:int}/playerRounds", async (HttpContext context, int golfOutingId, int golfOutingRoundId, int playerId) =>
            {
                var input = await Read<CreatePlayerRoundRequest>(context);
                return WithRound(context, golfOutingId, golfOutingRoundId, false, (r, _) =>
                {
                    var player = r.Outing.Active.FirstOrDefault(p => p.Id == playerId);
                    if (player == null)
                    {
                        return NotFound("golf outing player");
                    }
                    var course = store.Course(r.CourseId);
                    if (input == null || (!string.IsNullOrWhiteSpace(input.TeeMarkerName) && course.Tees.All(t => !t.Name.Equals(input.TeeMarkerName, StringComparison.OrdinalIgnoreCase))))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The tee marker is not on this course.");
                    }
                    if (input.TeeGroupId is { } groupId && groupId != 0)
                    {
                        var group = r.Groups.FirstOrDefault(g => g.Id == groupId);
                        if (group == null)
                        {
                            return NotFound("tee group");
                        }
                        if (!group.PlayerIds.Contains(playerId))
                        {
                            if (group.PlayerIds.Count >= group.Max)
                            {
                                return Fail(StatusCodes.Status400BadRequest, $"The tee group {group.Name} would exceed its max number of players.");
                            }
                            r.Groups.ForEach(g => g.PlayerIds.Remove(playerId));
                            group.PlayerIds.Add(playerId);
                        }
                    }
                    var round = store.RoundsOf(r).FirstOrDefault(x => x.Player == player);
                    if (round == null)
                    {
                        round = new PlayerRoundState
                        {
                            Id = store.NewId(),
                            Round = r,
                            Player = player,
                            Tee = string.IsNullOrWhiteSpace(input.TeeMarkerName) ? course.Tees[0].Name : input.TeeMarkerName,
                            StartingHole = input.StartingHole,
                            Type = r.Type,
                            TeeTime = input.TeeTimeUtc == default ? DateTime.UtcNow : input.TeeTimeUtc,
                            Notes = input.Notes,
                            HandicapPct = r.HandicapPct
                        };
                        store.PlayerRounds.Add(round);
                    }
                    return Ok(ToDetail(store, round));
                });
            });
        }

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
                            return new PlayerRoundSummary { PlayerRoundId = r.Id, GolfCourse = detail.GolfCourse, TeeTimeUtc = r.TeeTime, ThruHole = detail.ThruHole, TotalGrossStrokes = detail.TotalGrossStrokes };
                        });
                    return Ok(Page(mine, page, recordsPerPage));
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
                    return Ok(ToDetail(store, r));
                })));

            // A scorecard someone else kept for this customer: accepting keeps it, rejecting drops it.
            app.MapPut(root + "/{playerRoundId:int}/accept", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, true, (_, _) => Done()));
            app.MapDelete(root + "/{playerRoundId:int}/reject", (HttpContext context, int playerRoundId) =>
                WithPlayerRound(context, playerRoundId, true, (r, _) =>
                {
                    r.Deleted = true;
                    return Done();
                }));
            app.MapDelete(root + "/{playerRoundId:int}/delete", (HttpContext context, int playerRoundId) =>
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
