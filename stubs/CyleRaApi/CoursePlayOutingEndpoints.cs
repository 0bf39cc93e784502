// Stand-in for the CyleRa Graph API's golf outings (called by 006's IGolfOutingsApi): outings with players,
// rounds, tee groups and assignments, joining a public outing by its link, one player round per golfer and round.
// Part of CoursePlayEndpoints (see CoursePlayEndpoints.cs). Not the real server.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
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
            public bool Finalized, Deleted, Accepted;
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
            PlayerListPaginated = GraphAnswers.Page(o.Active.Select(ToPlayer), 1, 0),
            RoundSummariesPaginated = GraphAnswers.Page(o.Rounds.Select(r => ToRoundSummary(store, r)), 1, 0)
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
            HandicapPct = input.HandicapPercentage,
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
            IResult WithOuting(HttpContext context, int outingId, bool anyone, Func<Outing, Guid, IResult> handler)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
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
                    return handler(outing, me);
                }
            }

            IResult WithRound(HttpContext context, int outingId, int roundId, bool anyone, Func<OutingRound, Guid, IResult> handler) =>
                WithOuting(context, outingId, anyone, (outing, me) => outing.Rounds.FirstOrDefault(r => r.Id == roundId) is { } round ? handler(round, me) : NotFound("golf outing round"));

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
                WithOuting(context, golfOutingId, true, (o, _) => Ok(ToOuting(store, o))));

            app.MapPut(root + "/{golfOutingId:int}", async (HttpContext context, int golfOutingId) =>
            {
                var input = await Read<EditGolfOutingRequest>(context);
                return WithOuting(context, golfOutingId, false, (o, me) =>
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
                WithOuting(context, golfOutingId, true, (o, _) => Ok(GraphAnswers.Page(o.Active.Select(ToPlayer), page, recordsPerPage))));

            // The admin adds anyone; a member too when non-admin invites are allowed; anyone adds themselves to a
            // public outing. A customer or contact already in the outing is not added twice.
            app.MapPost(root + "/{golfOutingId:int}/players", async (HttpContext context, int golfOutingId) =>
            {
                var input = await Read<AddGolfOutingPlayerRequest>(context);
                return WithOuting(context, golfOutingId, true, (o, me) =>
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
                WithOuting(context, golfOutingId, false, (o, _) =>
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
                return WithOuting(context, golfOutingId, false, (o, _) =>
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
                WithOuting(context, golfOutingId, true, (o, me) => o.Active.FirstOrDefault(p => p.CustomerId == me) is { } p ? Ok(ToPlayer(p)) : NotFound("golf outing player")));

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
    }
}
