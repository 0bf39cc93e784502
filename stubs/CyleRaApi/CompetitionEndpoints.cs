// Stand-in for the CyleRa Graph API's competition service (called by 006's ICompetitionsApi, ICompetitionDivisionsApi,
// ICompetitionEntriesApi, ICompetitionLeaderboardsApi, ICompetitionScorecardsApi, ICompetitionInvitesApi,
// IInvitesRefitApi and ICustomerProfileApi's profile by id): competitions are created, listed, searched, joined,
// scored, edited, closed and cancelled, with their invites and favourites, in memory per host. Answers are
// ResponseWrapper JSON as 006's Refit settings read it: camelCase names, enums as numbers, "$type" naming the subclass
// of polymorphic items. This file: the store and the routes; CompetitionAnswers.cs builds the answers.
using System.Text.Json;
using System.Text.Json.Nodes;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using Account = CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse;
using AccountGender = CyleRa.Mobile.Models.Enumerations.Gender;

namespace CyleRaApi
{
    public static partial class CompetitionEndpoints
    {
        /// <summary>
        /// HttpContext.Items key under which a golf-course area may publish a <c>Func&lt;int, GolfCourse&gt;</c>:
        /// competitions created on a course then carry its name, address and place (needed by the geo search).
        /// </summary>
        public const string CourseLookupKey = "CyleRaApi.CourseLookup";

        /// <summary>
        /// HttpContext.Items key under which a player-round area may publish a <c>Func&lt;int, PlayerRoundDetail&gt;</c>:
        /// the leaderboard then scores the rounds linked to entries.
        /// </summary>
        public const string PlayerRoundLookupKey = "CyleRaApi.PlayerRoundLookup";

        private const string C = "/api/v2/compete/competitions";

        /// <summary>
        /// How answers are written: camelCase, enums as numbers.
        /// </summary>
        private static readonly JsonSerializerOptions Json = CustomerEndpoints.JsonOut;

        private static readonly string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        private sealed class Comp
        {
            public int Id, DivisionId, RoundId, HandicapPercentage, HandicapSetting, Capacity, EntryCutoffMinutes, SubmissionCutoffMinutes;
            public string Title, JoinCode, SearchCode, HostCountry, DivisionName = "Open";
            public CompetitionType Type;
            public CompetitionStatus Status;
            public CompetitionVisibility Visibility;
            public CompetitionSearchability Searchability;
            public GameFormat Format;
            public DateTime Start, End;
            public Guid Host;
            public bool AllowNonAdminInvites;
            public decimal EntryFee;
            public int? CourseId;
            public GolfCourse Course;
            public Dictionary<CompetitionNoteType, string> Notes = new();
            public List<CompetitionDivisionCourseMarker> Markers = new();
            public readonly List<Entry> Entries = new();
            public readonly List<Invite> Invites = new();
            public readonly Dictionary<Guid, HashSet<Guid>> Favourites = new();

            public DateTime EntryCutoff => End.AddMinutes(-EntryCutoffMinutes) < Start ? Start : End.AddMinutes(-EntryCutoffMinutes);
            public DateTime SubmissionCutoff => End.AddMinutes(SubmissionCutoffMinutes);
            public int Active => Entries.Count(e => e.IsActive);
            public Entry EntryOf(Guid? customer) => customer == null ? null : Entries.FirstOrDefault(e => e.Customer == customer);
            public bool IsAccepting => Status == CompetitionStatus.Open && DateTime.UtcNow < EntryCutoff && DateTime.UtcNow < End && Active < Capacity;
        }

        private sealed class Entry
        {
            public Guid Customer;
            public CustomerProfileDetail Profile;
            public float? PlayingHandicap;
            public bool Withdrawn, Disqualified, Finalized;
            public int? PlayerRoundId;
            public bool IsActive => !Withdrawn && !Disqualified;
        }

        private sealed class Invite
        {
            public int Id;
            public Guid? Customer;
            public string Email;
            public InviteStatus Status;
            public bool Ignored;
            public DateTime Created;
            public readonly List<(Guid Sender, DateTime At)> SentBy = new();
        }

        private sealed class Store
        {
            public readonly List<Comp> Comps = new();
            public readonly Random Random = new();
            public int NextId = 1000;
            public Comp Find(int id) => Comps.FirstOrDefault(c => c.Id == id);
        }

        public static void MapCompetitions(this WebApplication app)
        {
            var store = new Store();

            // Competitions: create, read, search, list, edit, close, cancel.
            app.MapPost(C + "/createSimple", async (HttpContext x) => { return await Create(x, store); });
            app.MapGet(C + "/{id:int}", (HttpContext x, int id) => With(x, store, id, false, (c, me) => Ok(Detail(x, c, me))));
            app.MapGet(C + "/searchCode/{code}", (HttpContext x, string code) =>
            {
                lock (store)
                {
                    var c = store.Comps.FirstOrDefault(k => string.Equals(k.SearchCode, code?.Trim(), StringComparison.OrdinalIgnoreCase));
                    return c == null ? NotFound() : Ok(Detail(x, c, Caller(x).Id));
                }
            });
            app.MapPut(C + "/{id:int}", async (HttpContext x, int id) =>
            {
                var r = await Read<UpdateCompetitionRequest>(x);
                return With(x, store, id, true, (c, me) =>
                {
                    var refused = HostOnly(c, me, "edit") ?? Editable(c);
                    if (refused != null || r == null)
                    {
                        return refused ?? Fail(400, "InvalidRequest", "The update is missing.");
                    }
                    var start = Utc(r.StartDateTimeUtc);
                    var end = Utc(r.EndDateTimeUtc);
                    if (string.IsNullOrWhiteSpace(r.Title) || end <= start)
                    {
                        return Fail(400, "InvalidCompetition", string.IsNullOrWhiteSpace(r.Title) ? "A competition name is required." : "The competition must end after it starts.");
                    }
                    c.Title = r.Title.Trim();
                    c.JoinCode = string.IsNullOrWhiteSpace(r.JoinCode) ? c.JoinCode : r.JoinCode.Trim();
                    c.Type = r.CompetitionType;
                    c.Format = r.GameFormat;
                    c.HandicapPercentage = r.HandicapPercentage;
                    c.HandicapSetting = r.HandicapSetting;
                    c.AllowNonAdminInvites = r.AllowNonAdminInvites;
                    (c.Start, c.End) = (start, end);
                    c.Notes = r.CompetitionNotes ?? c.Notes;
                    return Ok(Detail(x, c, me));
                });
            });
            app.MapPut(C + "/{id:int}/divisions/{divisionId:int}", async (HttpContext x, int id, int divisionId) =>
            {
                var r = await Read<UpdateCompetitionDivisionRequest>(x);
                return With(x, store, id, true, (c, me) =>
                {
                    var refused = Division(c, divisionId) ?? HostOnly(c, me, "edit") ?? Editable(c);
                    if (refused != null || r == null)
                    {
                        return refused ?? Fail(400, "InvalidRequest", "The update is missing.");
                    }
                    if (r.Capacity < Math.Max(2, c.Active))
                    {
                        return Fail(400, "InvalidCapacity", $"The capacity can't be below {Math.Max(2, c.Active)} golfers.");
                    }
                    if (r.EntryFee < 0)
                    {
                        return Fail(400, "InvalidEntryFee", "The entry fee can't be negative.");
                    }
                    c.Capacity = r.Capacity;
                    c.EntryFee = r.EntryFee;
                    c.DivisionName = string.IsNullOrWhiteSpace(r.Name) ? c.DivisionName : r.Name.Trim();
                    return Ok(Division(c));
                });
            });
            // Closing finalizes the linked rounds and disqualifies the golfers who never scored a hole.
            app.MapPut(C + "/{id:int}/close", (HttpContext x, int id) => With(x, store, id, true, (c, me) =>
            {
                var refused = HostOnly(c, me, "close");
                if (refused != null || c.Status != CompetitionStatus.Open)
                {
                    return refused ?? Fail(400, "NotOpen", "Only an open competition can be closed.");
                }
                foreach (var e in c.Entries.Where(e => e.IsActive))
                {
                    e.Finalized = e.PlayerRoundId != null;
                    // Without a player-round area the linked round is all that shows a golfer played.
                    e.Disqualified = e.PlayerRoundId == null || (PlayerRound(x, e) != null && Score(x, c, e).Thru == 0);
                }
                c.Status = CompetitionStatus.Completed;
                return Ok(Detail(x, c, me));
            }));
            app.MapDelete(C + "/{id:int}/cancel", (HttpContext x, int id) => With(x, store, id, true, (c, me) =>
            {
                var refused = HostOnly(c, me, "cancel") ?? Editable(c);
                if (refused != null)
                {
                    return refused;
                }
                c.Status = CompetitionStatus.Cancelled;
                return Ok(Detail(x, c, me));
            }));
            app.MapPost(C + "/search/geoCoordinate", async (HttpContext x) =>
            {
                var q = await Read<SearchCompetitionsByGeoLocationRequest>(x);
                if (q == null)
                {
                    return Fail(400, "InvalidRequest", "The search is missing.");
                }
                var me = Caller(x).Id;
                lock (store)
                {
                    var hits = new List<DistanceSortSearchResult<CompetitionDetail>>();
                    foreach (var c in store.Comps)
                    {
                        var entry = c.EntryOf(me);
                        if (c.Searchability != CompetitionSearchability.PublicSearchable
                            || (q.CompetitionStatuses?.Length > 0 && !q.CompetitionStatuses.Contains(c.Status))
                            || !Overlaps(c, q.CompetitionStartDateRange?.StartDate, q.CompetitionStartDateRange?.EndDateUtc)
                            || (q.MinimumAvailableCapacity is int min && c.Capacity - c.Active < min)
                            || (q.ExcludeCreatedCompetitions && c.Host == me)
                            || (q.ExcludeJoinedCompetitions && entry != null && !entry.Withdrawn))
                        {
                            continue;
                        }
                        double? distance = null;
                        if (c.Course?.GeoCoordinate != null && q.GeoCoordinate != null)
                        {
                            distance = CoursePlayEndpoints.DistanceMeters(q.GeoCoordinate.Lat, q.GeoCoordinate.Lon, c.Course.GeoCoordinate.Lat, c.Course.GeoCoordinate.Lon) / (q.DistanceUnit == DistanceUnit.Kilometers ? 1000 : 1609.344);
                            if (q.Distance > 0 && distance > q.Distance)
                            {
                                continue;
                            }
                        }
                        // A competition without a place (a virtual one) is found in its host country.
                        else if (string.IsNullOrEmpty(c.HostCountry) || !string.Equals(c.HostCountry, q.HostCountry, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        hits.Add(new DistanceSortSearchResult<CompetitionDetail> { Data = Detail(x, c, me), Distance = distance });
                    }
                    var ordered = hits.OrderBy(h => h.Distance ?? double.MaxValue).ThenBy(h => h.Data.StartTimeUtc);
                    return Ok(GraphAnswers.Page<PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail>, DistanceSortSearchResult<CompetitionDetail>>(
                        ordered, q.Paging?.Page ?? 1, q.Paging?.ResultsPerPage ?? 0));
                }
            });
            app.MapGet(C + "/createdOrJoined", (HttpContext x) =>
            {
                var me = Caller(x).Id;
                if (me == null)
                {
                    return SignIn();
                }
                var statuses = Ints(x.Request, "competitionStatuses");
                var from = Date(x.Request, "startDateUtc");
                var to = Date(x.Request, "endDateUtc")?.AddDays(1);
                lock (store)
                {
                    var mine = store.Comps
                        .Where(c => c.Host == me || c.EntryOf(me) is { Withdrawn: false })
                        .Where(c => (statuses == null || statuses.Contains((int)c.Status)) && Overlaps(c, from, to))
                        .OrderByDescending(c => c.End).ThenByDescending(c => c.Start)
                        .Select(c => Detail(x, c, me));
                    return Ok(GraphAnswers.Page<PagingResult<CompetitionDetail>, CompetitionDetail>(mine, Int(x.Request, "page"), Int(x.Request, "recordsPerPage")));
                }
            });

            // Divisions.
            app.MapGet(C + "/{id:int}/divisions", (HttpContext x, int id) => With(x, store, id, false, (c, me) => Ok(new List<CompetitionDivisionSummary> { Division(c) })));
            app.MapGet(C + "/{id:int}/divisions/scoreSummary", (HttpContext x, int id) => With(x, store, id, false, (c, me) =>
            {
                var counts = Enum.GetValues<CompetitionDivisionEntryPlayerRoundStatus>().ToDictionary(s => s, s => c.Entries.Count(e => e.IsActive && Status(x, e) == s));
                return Ok(new List<CompetitionDivisionScoreSummary> { new() { DivisionId = c.DivisionId, StatusCounts = counts } });
            }));

            // Entries: join, list, leave, disqualify, link a round.
            app.MapPost(C + "/{id:int}/divisions/{divisionId:int}/entries", async (HttpContext x, int id, int divisionId) =>
            {
                var r = await Read<EnterCompetitionRequest>(x);
                var account = Caller(x).Account;
                return With(x, store, id, true, (c, me) => Join(x, c, divisionId, me.Value, account, r?.JoinCode));
            });
            app.MapGet(C + "/{id:int}/myEntries", (HttpContext x, int id) => With(x, store, id, true, (c, me) =>
                Ok(c.Entries.Where(e => e.Customer == me).Select(e => ToEntry(x, c, e)).ToList())));
            app.MapGet(C + "/{id:int}/divisions/{divisionId:int}/entries", (HttpContext x, int id, int divisionId) => With(x, store, id, false, (c, me) =>
            {
                var withdrawn = Bool(x.Request, "isWithdrawn");
                var disqualified = Bool(x.Request, "isDisqualified");
                var entries = c.Entries.Where(e => (withdrawn == null || e.Withdrawn == withdrawn) && (disqualified == null || e.Disqualified == disqualified)).Select(e => ToEntry(x, c, e));
                return Division(c, divisionId) ?? Ok(GraphAnswers.Page<PagingResult<CompetitionDivisionEntry>, CompetitionDivisionEntry>(entries, Int(x.Request, "page"), Int(x.Request, "recordsPerPage")));
            }));
            app.MapPut(C + "/{id:int}/divisions/{divisionId:int}/entries/withdraw", (HttpContext x, int id, int divisionId) => With(x, store, id, true, (c, me) =>
            {
                var e = c.EntryOf(me);
                var refused = Division(c, divisionId) ?? (e == null || !e.IsActive ? Fail(404, "NoEntry", "You are not entered in this competition.") : null);
                if (refused != null || c.Status != CompetitionStatus.Open || DateTime.UtcNow >= c.End)
                {
                    return refused ?? Fail(400, "NotOpen", "You can no longer leave this competition.");
                }
                e.Withdrawn = true;
                return Ok(ToEntry(x, c, e));
            }));
            app.MapPut(C + "/{id:int}/divisions/{divisionId:int}/entries/{customerId}/disqualify", (HttpContext x, int id, int divisionId, string customerId) => With(x, store, id, true, (c, me) =>
            {
                var e = Guid.TryParse(customerId, out var who) ? c.EntryOf(who) : null;
                var refused = Division(c, divisionId) ?? HostOnly(c, me, "disqualify golfers in") ?? (e == null ? Fail(404, "NoEntry", "That golfer is not entered in this competition.") : null);
                if (refused != null)
                {
                    return refused;
                }
                e.Disqualified = true;
                return Ok(ToEntry(x, c, e));
            }));
            app.MapPost(C + "/{id:int}/divisions/{divisionId:int}/rounds/{roundId:int}/scorecards", async (HttpContext x, int id, int divisionId, int roundId) =>
            {
                var r = await Read<SubmitPlayerRoundToCompetitionEntryRequest>(x);
                return With(x, store, id, true, (c, me) =>
                {
                    var e = c.EntryOf(me);
                    var refused = Division(c, divisionId) ?? Round(c, roundId) ?? (e == null || !e.IsActive ? Fail(404, "NoEntry", "You are not entered in this competition.") : null);
                    if (refused != null || r == null || r.PlayerRoundId <= 0)
                    {
                        return refused ?? Fail(400, "InvalidRequest", "A player round is required.");
                    }
                    if (c.Status != CompetitionStatus.Open || DateTime.UtcNow >= c.SubmissionCutoff || e.Finalized)
                    {
                        return Fail(400, "NotAccepting", "This competition no longer accepts scorecards.");
                    }
                    e.PlayerRoundId = r.PlayerRoundId;
                    return Ok(ToEntry(x, c, e));
                });
            });

            // Leaderboard and favourites.
            app.MapGet(C + "/{id:int}/divisions/{divisionId:int}/rounds/{roundId:int}/leaderBoard", (HttpContext x, int id, int divisionId, int roundId) => With(x, store, id, false, (c, me) =>
                Division(c, divisionId) ?? Round(c, roundId) ?? Ok(GraphAnswers.Page<PagingResult<JsonNode>, JsonNode>(Leaderboard(x, c, me), Int(x.Request, "page"), Int(x.Request, "recordsPerPage")))));
            app.MapPost(C + "/{id:int}/favorites", async (HttpContext x, int id) =>
            {
                var r = await Read<CreateCompetitionFavoriteGolferRequest>(x);
                return With(x, store, id, true, (c, me) =>
                {
                    if (r == null || c.EntryOf(r.PlayerCustomerId) == null)
                    {
                        return Fail(404, "NoEntry", "That golfer is not entered in this competition.");
                    }
                    (c.Favourites.TryGetValue(me.Value, out var set) ? set : c.Favourites[me.Value] = new HashSet<Guid>()).Add(r.PlayerCustomerId);
                    return Done();
                });
            });
            app.MapDelete(C + "/{id:int}/favorites/{playerCustomerId}", (HttpContext x, int id, string playerCustomerId) => With(x, store, id, true, (c, me) =>
            {
                if (Guid.TryParse(playerCustomerId, out var player) && c.Favourites.TryGetValue(me.Value, out var set))
                {
                    set.Remove(player);
                }
                return Done();
            }));

            // Invites of a competition.
            app.MapPost(C + "/{id:int}/invites", async (HttpContext x, int id) =>
            {
                var r = await Read<SendCompetitionInviteRequest>(x);
                return With(x, store, id, true, (c, me) => SendInvites(app, x, store, c, me.Value, r));
            });
            app.MapGet(C + "/{id:int}/invites", (HttpContext x, int id) => With(x, store, id, true, (c, me) =>
            {
                InviteStatus? status = Enum.TryParse<InviteStatus>(x.Request.Query["statusFilter"], true, out var s) ? s : null;
                var invites = c.Invites.Where(i => status == null || i.Status == status).OrderByDescending(i => i.Created).Select(i => ToInvite(x, c, i));
                return Ok(GraphAnswers.Page<PagingWithAggregatesResult<CompetitionInvite, int>, CompetitionInvite>(invites, Int(x.Request, "page"), Int(x.Request, "recordsPerPage")));
            }));
            app.MapGet(C + "/{id:int}/invites/received", (HttpContext x, int id) =>
            {
                var account = Caller(x).Account;
                return With(x, store, id, true, (c, me) => c.Invites.FirstOrDefault(i => IsFor(i, me, account)) is { } i ? Ok(ToInvite(x, c, i)) : NotFound());
            });
            app.MapDelete(C + "/{id:int}/invites/sent/customer/{customerId}", (HttpContext x, int id, string customerId) =>
                With(x, store, id, true, (c, me) => Revoke(c, me.Value, c.Invites.FirstOrDefault(i => Guid.TryParse(customerId, out var g) && i.Customer == g))));
            app.MapDelete(C + "/{id:int}/invites/sent/email/{email}", (HttpContext x, int id, string email) =>
                With(x, store, id, true, (c, me) => Revoke(c, me.Value, c.Invites.FirstOrDefault(i => string.Equals(i.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase)))));

            // The signed-in customer's invites inbox.
            app.MapGet("/api/v2/invite/received", (HttpContext x) =>
            {
                var (account, me) = Caller(x);
                if (me == null)
                {
                    return SignIn();
                }
                var statuses = Ints(x.Request, "statusFilter");
                var types = Ints(x.Request, "inviteTypeFilter");
                var includeExpired = Bool(x.Request, "includeExpired") == true;
                lock (store)
                {
                    var invites = types != null && !types.Contains((int)InviteType.CompetitionInvite)
                        ? Enumerable.Empty<JsonNode>()
                        : store.Comps
                            .SelectMany(c => c.Invites.Where(i => IsFor(i, me, account) && !i.Ignored).Select(i => (c, i)))
                            .Where(p => (statuses == null || statuses.Contains((int)p.i.Status)) && (includeExpired || (p.c.Status == CompetitionStatus.Open && DateTime.UtcNow < p.c.End)))
                            .OrderByDescending(p => p.i.Created)
                            .Select(p => GraphAnswers.Typed(ToInvite(x, p.c, p.i), Json));
                    return Ok(GraphAnswers.Page<PagingResult<JsonNode>, JsonNode>(invites, Int(x.Request, "page"), Int(x.Request, "recordsPerPage")));
                }
            });
            app.MapPatch("/api/v2/invite/received/type/{inviteType}/{referenceId:int}/decline", (HttpContext x, string inviteType, int referenceId) =>
            {
                var account = Caller(x).Account;
                if (!Enum.TryParse<InviteType>(inviteType, true, out var type) || type != InviteType.CompetitionInvite)
                {
                    return NotFound();
                }
                return With(x, store, referenceId, true, (c, me) =>
                {
                    var invite = c.Invites.FirstOrDefault(i => IsFor(i, me, account));
                    if (invite == null)
                    {
                        return NotFound();
                    }
                    invite.Status = InviteStatus.Declined;
                    return Ok(new EmptyResponse());
                });
            });

            // The profile lookup the leaderboard makes (the e-mail lookup is CoursePlayEndpoints').
            app.MapGet("/api/v1/customer/profile/{customerId}/detail", (HttpContext x, string customerId) =>
                Guid.TryParse(customerId, out var id) && Profile(x, id) is { } profile ? Ok(profile) : NotFound());
        }

        private static async Task<IResult> Create(HttpContext x, Store store)
        {
            var r = await Read<CreateSimpleCompetitionRequest>(x);
            var me = Caller(x).Id;
            if (me == null)
            {
                return SignIn();
            }
            var start = Utc(r?.StartDateTimeUtc ?? default);
            var end = Utc(r?.EndDateTimeUtc ?? default);
            var refused = r == null ? "The competition request is missing."
                : string.IsNullOrWhiteSpace(r.Title) ? "A competition name is required."
                : end <= start ? "The competition must end after it starts."
                : r.Capacity < 2 ? "A competition needs room for at least 2 golfers."
                : r.EntryFee < 0 ? "The entry fee can't be negative."
                : r.HandicapPercentage is < 0 or > 100 ? "The handicap allowance must be between 0 and 100%."
                : null;
            if (refused != null)
            {
                return Fail(400, "InvalidCompetition", refused);
            }
            var course = r.GolfCourseId is int courseId && x.Items[CourseLookupKey] is Func<int, GolfCourse> lookup ? lookup(courseId) : null;
            // The app leaves Visibility at its default and says "private" through the searchability.
            var visibility = r.Visibility == CompetitionVisibility.Public && r.Searchability == CompetitionSearchability.ByJoinCodeOrInvite ? CompetitionVisibility.Private : r.Visibility;
            lock (store)
            {
                var c = new Comp
                {
                    Id = store.NextId++,
                    DivisionId = store.NextId++,
                    RoundId = store.NextId++,
                    Title = r.Title.Trim(),
                    SearchCode = NewCode(store, 7),
                    Type = r.GolfCourseId == null ? CompetitionType.Virtual : CompetitionType.CourseCompetition,
                    Status = CompetitionStatus.Open,
                    Visibility = visibility,
                    Searchability = r.Searchability,
                    Format = r.StablefordScoring == true ? GameFormat.Stableford : GameFormat.Stroke,
                    HandicapPercentage = r.HandicapPercentage,
                    Start = start,
                    End = end,
                    EntryCutoffMinutes = Math.Max((short)0, r.EntryCutoffMinutes),
                    SubmissionCutoffMinutes = Math.Max((short)0, r.SubmissionCutoffMinutes),
                    Host = me.Value,
                    AllowNonAdminInvites = r.AllowNonAdminInvites,
                    Capacity = r.Capacity,
                    EntryFee = r.EntryFee,
                    CourseId = r.GolfCourseId,
                    Course = course,
                    HostCountry = r.HostCountry ?? course?.Address?.CountryCode,
                };
                c.JoinCode = visibility == CompetitionVisibility.Public ? null : string.IsNullOrWhiteSpace(r.JoinCode) ? NewCode(store, 6) : r.JoinCode.Trim();
                if (!string.IsNullOrWhiteSpace(r.Notes))
                {
                    c.Notes[CompetitionNoteType.Rules] = r.Notes.Trim();
                }
                if (!string.IsNullOrWhiteSpace(r.MaleTeeMarker) && string.Equals(r.MaleTeeMarker, r.FemaleTeeMarker, StringComparison.OrdinalIgnoreCase))
                {
                    c.Markers.Add(new CompetitionDivisionCourseMarker { MarkerName = r.MaleTeeMarker, GenderMask = GenderMask.All });
                }
                else
                {
                    c.Markers.AddRange(new[] { (r.MaleTeeMarker, GenderMask.Male), (r.FemaleTeeMarker, GenderMask.Female) }
                        .Where(m => !string.IsNullOrWhiteSpace(m.Item1))
                        .Select(m => new CompetitionDivisionCourseMarker { MarkerName = m.Item1, GenderMask = m.Item2 }));
                }
                store.Comps.Add(c);
                return Ok(Detail(x, c, me));
            }
        }

        private static IResult Join(HttpContext x, Comp c, int divisionId, Guid me, Account account, string joinCode)
        {
            var e = c.EntryOf(me);
            var invited = c.Invites.Any(i => IsFor(i, me, account) && i.Status != InviteStatus.Declined);
            var refused = Division(c, divisionId)
                ?? (e != null && !e.Withdrawn ? Fail(409, "AlreadyEntered", e.Disqualified ? "You were disqualified from this competition." : "You have already joined this competition.") : null)
                ?? (!c.IsAccepting ? Fail(400, "NotAccepting", c.Active >= c.Capacity && c.Status == CompetitionStatus.Open ? "This competition is full." : "This competition no longer accepts entries.") : null)
                ?? (!string.IsNullOrEmpty(c.JoinCode) && c.Host != me && !invited && !string.Equals(c.JoinCode, joinCode?.Trim(), StringComparison.OrdinalIgnoreCase)
                    ? Fail(403, "WrongJoinCode", "The join code is wrong.") : null)
                ?? (account?.Gender is not (AccountGender.Male or AccountGender.Female) ? Fail(400, "GenderRequired", "Please set your gender in your profile before joining.") : null);
            if (refused != null)
            {
                return refused;
            }
            e ??= new Entry { Customer = me };
            if (!c.Entries.Contains(e))
            {
                c.Entries.Add(e);
            }
            e.Withdrawn = false;
            e.Profile = ToProfile(account);
            e.PlayingHandicap = account.PrimaryHandicap * c.HandicapPercentage / 100f;
            foreach (var invite in c.Invites.Where(i => IsFor(i, me, account)))
            {
                invite.Status = InviteStatus.Accepted;
            }
            return Ok(ToEntry(x, c, e));
        }

        private static IResult SendInvites(WebApplication app, HttpContext x, Store store, Comp c, Guid me, SendCompetitionInviteRequest r)
        {
            if (c.Host != me && !(c.AllowNonAdminInvites && c.EntryOf(me) is { IsActive: true }))
            {
                return Fail(403, "NotAllowed", "Only the host may invite golfers to this competition.");
            }
            if (c.Status != CompetitionStatus.Open || DateTime.UtcNow >= c.End)
            {
                return Fail(400, "NotOpen", "This competition is no longer open.");
            }
            var targets = (r?.CustomerIds ?? new List<Guid>()).Select(id => (Customer: (Guid?)id, Email: (string)null)).ToList();
            foreach (var email in (r?.EmailAddresses ?? new List<string>()).Where(e => !string.IsNullOrWhiteSpace(e)).Select(e => e.Trim()))
            {
                var account = CustomerEndpoints.FindCustomer(x, a => string.Equals(a.EmailAddress, email, StringComparison.OrdinalIgnoreCase));
                targets.Add((Guid.TryParse(account?.CustomerID, out var id) ? id : null, email));
            }
            if (targets.Count == 0)
            {
                return Fail(400, "NoInvitees", "Choose at least one golfer to invite.");
            }
            var sent = new List<Invite>();
            foreach (var (customer, email) in targets.Where(t => t.Customer == null || (t.Customer != c.Host && t.Customer != me && c.EntryOf(t.Customer) is not { IsActive: true })))
            {
                var invite = c.Invites.FirstOrDefault(i => (customer != null && i.Customer == customer) || (email != null && string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase)));
                if (invite == null)
                {
                    c.Invites.Add(invite = new Invite { Id = store.NextId++, Customer = customer, Email = email, Created = DateTime.UtcNow });
                }
                (invite.Status, invite.Ignored) = (InviteStatus.Pending, false);
                invite.SentBy.RemoveAll(s => s.Sender == me);
                invite.SentBy.Add((me, DateTime.UtcNow));
                if (!sent.Contains(invite))
                {
                    sent.Add(invite);
                }
                // The invited customer's feed tells them, the notice naming the competition by its search code.
                var sender = Caller(x).Account;
                NotificationEndpoints.Notify(app, customer?.ToString(), Cylera.Notifications.Model.Enums.NotificationType.CompetitionInviteRecieved, $"{sender.FirstName} {sender.LastName} invited you to {c.Title}", me.ToString(),
                    new Cylera.Notifications.Model.CustomerNotificationCompetitionInvite
                    {
                        Competition = new() { EasySearchCode = c.SearchCode, Name = c.Title, CompetitionId = c.Id, StartTimeUtc = c.Start, EndTimeUtc = c.End },
                        CreatedOnUtc = invite.Created,
                        Sender = new() { CustomerId = me, FirstName = sender.FirstName, LastName = sender.LastName },
                        Recipient = new() { CustomerId = customer ?? Guid.Empty },
                        RecipientEmailAddress = email
                    });
            }
            return Ok(sent.Select(i => ToInvite(x, c, i)).ToList());
        }

        private static IResult Revoke(Comp c, Guid me, Invite invite)
        {
            if (invite == null)
            {
                return NotFound();
            }
            if (c.Host != me && invite.SentBy.All(s => s.Sender != me))
            {
                return Fail(403, "NotAllowed", "Only the host or the golfer who sent an invite may revoke it.");
            }
            c.Invites.Remove(invite);
            return Done();
        }
    }
}
