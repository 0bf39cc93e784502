// Stand-in for the CyleRa Graph API's competition service, second part (see CompetitionEndpoints.cs): the answers
// it builds (competition detail, entries, invites, the scored leaderboard) and the request and response helpers.
using System.Text.Json.Nodes;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Account = CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse;
using AccountGender = CyleRa.Mobile.Models.Enumerations.Gender;

namespace CyleRaApi
{
    public static partial class CompetitionEndpoints
    {
        /// <summary>
        /// The division's rows, best first: golfers who scored, by net to par (stroke) or points (Stableford), then
        /// those yet to start, then the disqualified; withdrawn golfers are left out. Equal scores share a rank.
        /// </summary>
        private static List<JsonNode> Leaderboard(HttpContext x, Comp c, Guid? me)
        {
            var favourites = me != null && c.Favourites.TryGetValue(me.Value, out var set) ? set : new HashSet<Guid>();
            var points = c.Format == GameFormat.Stableford;
            var rows = c.Entries.Where(e => !e.Withdrawn).Select(e =>
            {
                var score = Score(x, c, e);
                var profile = EntryProfile(x, e);
                IndividualLeaderBoardEntryBase row = points ? new IndividualPointsLeaderBoardEntry { TotalPoints = score.Thru > 0 ? score.Points : null } : new IndividualStrokeLeaderBoardEntry();
                row.DisplayName = $"{profile.FirstName} {profile.LastName}".Trim();
                row.GivenName = profile.FirstName;
                row.FamilyName = profile.LastName;
                row.PlayerProfile = profile;
                row.GolfCourse = CourseSummary(c);
                row.PlayerCourseHandicap = score.Handicap;
                row.NetToPar = score.Thru > 0 ? score.NetToPar : null;
                row.NetTotalStrokes = score.Net;
                row.GrossTotalStrokes = score.Gross;
                row.Disqualified = e.Disqualified;
                row.Holes = score.Holes;
                row.ThruHole = score.Thru > 0 ? score.Thru : null;
                row.IsFavorited = favourites.Contains(e.Customer);
                var key = (Group: e.Disqualified ? 2 : score.Thru > 0 ? 0 : 1, Value: points ? -score.Points : score.NetToPar, Gross: points ? 0 : score.Gross);
                return (row, key);
            }).OrderBy(p => p.key).ToList();
            for (var i = 0; i < rows.Count; i++)
            {
                var (row, key) = rows[i];
                var scored = key.Group == 0;
                row.Rank = new LeaderBoardEntryRank
                {
                    Rank = scored ? 1 + rows.Count(o => o.key.Group == 0 && (o.key.Value, o.key.Gross).CompareTo((key.Value, key.Gross)) < 0) : i + 1,
                    Tied = scored && rows.Count(o => o.key == key) > 1,
                };
                row.DisplayOrder = i + 1;
            }
            return rows.Select(p => GraphAnswers.Typed(p.row, Json)).ToList();
        }

        private sealed record Scored(int Thru, int Gross, int Net, int NetToPar, int Points, float? Handicap, List<PlayerRoundHole> Holes);

        /// <summary>
        /// Scores an entry's linked round over the holes played: handicap strokes go to the holes by stroke index,
        /// and Stableford points are the round's own or 2 + par - net strokes.
        /// </summary>
        private static Scored Score(HttpContext x, Comp c, Entry e)
        {
            var round = PlayerRound(x, e);
            var handicap = round?.PlayingHandicap ?? e.PlayingHandicap;
            var strokes = c.HandicapPercentage > 0 ? Math.Max(0, (int)Math.Round(handicap ?? 0)) : 0;
            int gross = 0, net = 0, toPar = 0, points = 0;
            var played = round?.Holes?.Where(h => h.GrossStrokes > 0).ToList() ?? new List<PlayerRoundHole>();
            foreach (var hole in played)
            {
                var holeNet = hole.GrossStrokes - strokes / 18 - (hole.HoleHandicap > 0 && hole.HoleHandicap <= strokes % 18 ? 1 : 0);
                gross += hole.GrossStrokes;
                net += holeNet;
                toPar += holeNet - hole.Par;
                points += hole.Points ?? Math.Max(0, 2 + hole.Par - holeNet);
            }
            return new Scored(played.Count, gross, net, toPar, points, handicap, round?.Holes?.ToList());
        }

        private static PlayerRoundDetail PlayerRound(HttpContext x, Entry e) =>
            e.PlayerRoundId is int id && x.Items[PlayerRoundLookupKey] is Func<int, PlayerRoundDetail> lookup ? lookup(id) : null;

        private static CompetitionDivisionEntryPlayerRoundStatus Status(HttpContext x, Entry e) =>
            e.PlayerRoundId == null ? CompetitionDivisionEntryPlayerRoundStatus.Unstarted
            : e.Finalized || PlayerRound(x, e)?.IsFinalized == true ? CompetitionDivisionEntryPlayerRoundStatus.Complete
            : CompetitionDivisionEntryPlayerRoundStatus.Open;

        /// <summary>
        /// The competition as <paramref name="me"/> sees it: their own entries and the actions open to them.
        /// </summary>
        private static CompetitionDetail Detail(HttpContext x, Comp c, Guid? me)
        {
            var entry = c.EntryOf(me);
            var now = DateTime.UtcNow;
            var actions = CompetitionAction.ViewCompetition;
            if (me != null && (entry == null || entry.Withdrawn) && c.IsAccepting)
            {
                actions |= CompetitionAction.JoinCompetition;
            }
            if (entry is { IsActive: true } && c.Status == CompetitionStatus.Open && now >= c.Start && now <= c.SubmissionCutoff && Status(x, entry) == CompetitionDivisionEntryPlayerRoundStatus.Open)
            {
                actions |= CompetitionAction.ResumeRound;
            }
            if (entry != null && c.Status == CompetitionStatus.Completed)
            {
                actions |= CompetitionAction.Review;
            }
            if (c.Active > 0 && now >= c.Start)
            {
                actions |= CompetitionAction.Leaderboard;
            }
            var profiles = new[] { Profile(x, c.Host) }.Concat(c.Entries.Where(e => e.IsActive && e.Customer != c.Host).Select(e => EntryProfile(x, e)));
            return new CompetitionDetail
            {
                CompetitionId = c.Id,
                Title = c.Title,
                CompetitionType = c.Type,
                CompetitionStatus = c.Status,
                CompetitionVisibility = c.Visibility,
                GameFormat = c.Format,
                HandicapPercentage = c.HandicapPercentage,
                HandicapSetting = c.HandicapSetting,
                StartTimeUtc = c.Start,
                EndTimeUtc = c.End,
                EntryCutoffComputedUtc = c.EntryCutoff,
                ScoreCardSubmissionCutoffComputedUtc = c.SubmissionCutoff,
                MinimumEntryFree = c.EntryFee,
                MaximumEntryFee = c.EntryFee,
                CreatedByCustomerId = c.Host,
                AllowNonAdminInvites = c.AllowNonAdminInvites,
                JoinCode = c.JoinCode,
                CompetitionSearchCode = c.SearchCode,
                CompetitionNotes = new Dictionary<CompetitionNoteType, string>(c.Notes),
                Courses = c.CourseId == null ? new List<CompetitionCourse>() : new List<CompetitionCourse>
                {
                    new()
                    {
                        CourseId = c.CourseId.Value,
                        CourseName = c.Course?.CourseName,
                        CourseDisplayName = c.Course?.DisplayName ?? c.Course?.CourseName,
                        GolfFacilityImageMedium = c.Course?.GolfFacilityImageMedium,
                        Address = c.Course?.Address,
                        Markers = c.Markers,
                    }
                },
                CustomerProfiles = profiles.Where(p => p != null).ToList<CustomerProfileSummary>(),
                CompetitionActions = actions,
                Divisions = new List<CompetitionDivisionSummary> { Division(c) },
                Rounds = new List<CompetitionRound> { new() { CompetitionRoundId = c.RoundId } },
                UserEntries = c.Entries.Where(e => e.Customer == me).Select(e => ToEntry(x, c, e)).ToList(),
            };
        }

        private static CompetitionDivisionSummary Division(Comp c) => new()
        {
            DivisionId = c.DivisionId,
            Name = c.DivisionName,
            Capacity = c.Capacity,
            ActiveEntries = c.Active,
            EntryFee = c.EntryFee,
            CourseMarkers = c.Markers,
        };

        private static CompetitionDivisionEntry ToEntry(HttpContext x, Comp c, Entry e)
        {
            var status = Status(x, e);
            return new CompetitionDivisionEntry
            {
                CompetitionId = c.Id,
                DivisionId = c.DivisionId,
                CustomerProfile = EntryProfile(x, e),
                GolfCourse = CourseSummary(c),
                PlayingHandicap = e.PlayingHandicap,
                IsWithdrawn = e.Withdrawn,
                IsDisqualified = e.Disqualified,
                PlayerRounds = new List<CompetitionDivisionEntryPlayerRound>
                {
                    new() { PlayerRoundId = e.PlayerRoundId, PlayerRoundFinalized = status == CompetitionDivisionEntryPlayerRoundStatus.Complete, ScorecardStatus = status }
                },
            };
        }

        private static CompetitionInvite ToInvite(HttpContext x, Comp c, Invite i) => new()
        {
            InviteId = i.Id,
            InviteType = InviteType.CompetitionInvite,
            Status = i.Status,
            InviteeCustomer = i.Customer is Guid id ? Profile(x, id) : null,
            InviteeEmail = i.Email,
            SentBy = i.SentBy.Select(s => new InviteSender { Customer = Profile(x, s.Sender), SentOnUtc = s.At }).ToList(),
            CreatedOnUtc = i.Created,
            CompetitionSummary = Detail(x, c, null),
        };

        private static GolfCourseSummary CourseSummary(Comp c) =>
            c.CourseId == null ? null : new GolfCourseSummary { GolfCourseId = c.CourseId.Value, CourseName = c.Course?.CourseName, DisplayName = c.Course?.DisplayName };

        private static bool IsFor(Invite i, Guid? me, Account account) =>
            (me != null && i.Customer == me) || (i.Customer == null && account != null && string.Equals(i.Email, account.EmailAddress, StringComparison.OrdinalIgnoreCase));

        private static CustomerProfileDetail EntryProfile(HttpContext x, Entry e) => Profile(x, e.Customer) ?? e.Profile;

        private static CustomerProfileDetail Profile(HttpContext x, Guid id)
        {
            var profile = ToProfile(CustomerEndpoints.FindCustomer(x, a => Guid.TryParse(a.CustomerID, out var g) && g == id));
            if (profile != null)
            {
                profile.ProfileId = SocialEndpoints.ProfileIdOf(x, id);
            }
            return profile;
        }

        private static CustomerProfileDetail ToProfile(Account a) => a == null ? null : new CustomerProfileDetail
        {
            CustomerId = Guid.Parse(a.CustomerID),
            FirstName = a.FirstName,
            LastName = a.LastName,
            EmailAddress = a.EmailAddress,
            Gender = a.Gender switch { AccountGender.Male => Gender.Male, AccountGender.Female => Gender.Female, _ => Gender.Unknown },
            PrimaryHandicap = new CustomerHandicap { HandicapValue = a.PrimaryHandicap },
        };

        private static (Account Account, Guid? Id) Caller(HttpContext x)
        {
            var account = CustomerEndpoints.GetSignedInCustomer(x);
            return (account, Guid.TryParse(account?.CustomerID, out var id) ? id : null);
        }

        /// <summary>
        /// Runs <paramref name="action"/> on competition <paramref name="id"/> under the store's lock; refuses an
        /// unknown competition, and a caller without a customer token where <paramref name="signedIn"/> is set.
        /// </summary>
        private static IResult With(HttpContext x, Store store, int id, bool signedIn, Func<Comp, Guid?, IResult> action)
        {
            var me = Caller(x).Id;
            if (signedIn && me == null)
            {
                return SignIn();
            }
            lock (store)
            {
                var c = store.Find(id);
                return c == null ? NotFound() : action(c, me);
            }
        }

        private static IResult HostOnly(Comp c, Guid? me, string what) =>
            c.Host == me ? null : Fail(403, "NotHost", $"Only the host may {what} this competition.");

        private static IResult Editable(Comp c) =>
            c.Status == CompetitionStatus.Open && DateTime.UtcNow < c.End ? null : Fail(400, "NotOpen", "This competition can no longer be changed.");

        private static IResult Division(Comp c, int divisionId) =>
            divisionId == c.DivisionId ? null : Fail(404, "NotFound", "The division was not found.");

        private static IResult Round(Comp c, int roundId) =>
            roundId == c.RoundId ? null : Fail(404, "NotFound", "The round was not found.");

        private static bool Overlaps(Comp c, DateTime? from, DateTime? to) =>
            (from == null || c.End >= Utc(from.Value)) && (to == null || c.Start <= Utc(to.Value));

        private static string NewCode(Store store, int length)
        {
            string code;
            do
            {
                code = new string(Enumerable.Range(0, length).Select(_ => CodeChars[store.Random.Next(CodeChars.Length)]).ToArray());
            }
            while (store.Comps.Any(c => c.SearchCode == code || c.JoinCode == code));
            return code;
        }

        private static DateTime Utc(DateTime value) =>
            value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);

        private static int Int(HttpRequest request, string name) => int.TryParse(request.Query[name], out var value) ? value : 0;

        private static bool? Bool(HttpRequest request, string name) => bool.TryParse(request.Query[name], out var value) ? value : null;

        private static DateTime? Date(HttpRequest request, string name) =>
            DateTime.TryParse(request.Query[name], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var value) ? value : null;

        /// <summary>
        /// The integers of a repeated or comma-separated query value; null when none is given.
        /// </summary>
        private static List<int> Ints(HttpRequest request, string name)
        {
            var values = request.Query[name].SelectMany(v => (v ?? string.Empty).Split(',')).Select(v => int.TryParse(v, out var n) ? (int?)n : null).Where(n => n != null).Select(n => n.Value).ToList();
            return values.Count > 0 ? values : null;
        }

        private static Task<T> Read<T>(HttpContext x) => CustomerEndpoints.Read<T>(x);

        private static IResult Ok<T>(T data) => GraphAnswers.Ok(data, Json);

        private static IResult Done() => GraphAnswers.Done(Json);

        private static IResult NotFound() => Fail(404, "NotFound", "The competition or invite was not found.");

        private static IResult SignIn() => Fail(401, "SignInRequired", "Please sign in first.");

        private static IResult Fail(int status, string code, string message) => GraphAnswers.Fail(status, code, message, Json);
    }
}
