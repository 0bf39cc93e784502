// Stand-in for the CyleRa Graph API's side games and side-game challenges (called by 006's ISideGamesApi,
// IGolfOutingsApi's side-game routes and ISideGameChallengesApi): games made from the templates in
// Data/courses.json, a leaderboard per stage ranked from the entered scores (net strokes or Stableford points),
// challenges with a stake per stage, buy-ins, and each stake's pot paid to its stage's winners; also the
// customer's off-platform contacts, the e-mail lookup and the handicap provider stand-in (ICustomerOffPlatformContactApi,
// ICustomerProfileApi, ILinkedHandicapApi). Part of CoursePlayEndpoints (see CoursePlayEndpoints.cs). Not the real server.
using System.Text.Json.Nodes;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Golf.Abstractions;
using Golf.Abstractions.Models.Money;
using GpaGender = CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        private sealed class SideGame
        {
            public long Id;
            public OutingRound Round;
            public TemplateData Template;
            public VariantData Variant;
            public byte? HandicapPct;
            public ChallengeState Challenge;
        }

        private sealed class ChallengeState
        {
            public int Id;
            public SideGame Game;
            public string Title;
            public Currency Currency;
            public readonly List<StakeState> Stakes = new();
        }

        private sealed class StakeState
        {
            public int Id;
            public int StageOrder;
            public decimal BuyIn;
            public readonly List<int> PlayerIds = new();
        }

        private sealed partial class Store
        {
            public IEnumerable<SideGame> SideGames => Outings.SelectMany(o => o.Rounds).SelectMany(r => r.SideGames);
        }

        /// <summary>
        /// One golfer's standing in a stage: the scored holes of the stage and their totals.
        /// </summary>
        private sealed record Standing(PlayerRoundState Round, List<PlayerRoundHole> Holes, int Gross, int Net, int Par, int Points)
        {
            public bool Scored => Holes.Any(h => h.Status != PlayerRoundHoleStatus.Unscored);
        }

        private static bool IsPoints(SideGame game) => (GameFormat)game.Variant.Format is GameFormat.Stableford or GameFormat.QuotaPoints;

        /// <summary>
        /// The stage's standings, best first: lowest net to par, or most points; golfers without a score last.
        /// </summary>
        private static List<Standing> Standings(Store store, SideGame game, StageData stage, bool excludeGuests = false)
        {
            var course = store.Course(game.Round.CourseId);
            var standings = store.RoundsOf(game.Round)
                .Where(r => !excludeGuests || r.Player.CustomerId != null)
                .Select(r =>
                {
                    var holes = ScoreHoles(course, r, game.HandicapPct).Where(h => h.HoleNumber >= stage.From && h.HoleNumber <= stage.To).ToList();
                    var scored = holes.Where(h => h.Status != PlayerRoundHoleStatus.Unscored).ToList();
                    return new Standing(r, holes, scored.Sum(h => h.GrossStrokes), scored.Sum(h => h.NetStrokes ?? 0), scored.Sum(h => h.Par), scored.Sum(h => h.Points ?? 0));
                });
            return standings.OrderBy(s => s.Scored ? 0 : 1).ThenBy(s => IsPoints(game) ? -s.Points : s.Net - s.Par).ThenBy(s => s.Round.Player.Name).ToList();
        }

        private static int Measure(SideGame game, Standing s) => IsPoints(game) ? -s.Points : s.Net - s.Par;

        private static List<JsonNode> Leaderboard(Store store, SideGame game, StageData stage)
        {
            var standings = Standings(store, game, stage);
            var course = ToCourseSummary(store.Course(game.Round.CourseId));
            return standings.Select((s, i) =>
            {
                var rank = standings.Count(o => o.Scored && Measure(game, o) < Measure(game, s)) + 1;
                IndividualLeaderBoardEntryBase entry = IsPoints(game) ? new IndividualPointsLeaderBoardEntry { TotalPoints = s.Scored ? s.Points : null } : new IndividualStrokeLeaderBoardEntry();
                entry.Rank = s.Scored ? new LeaderBoardEntryRank { Rank = rank, Tied = standings.Count(o => o.Scored && Measure(game, o) == Measure(game, s)) > 1 } : null;
                entry.ThruHole = s.Scored ? s.Holes.Count(h => h.Status != PlayerRoundHoleStatus.Unscored) : null;
                entry.DisplayOrder = i + 1;
                entry.DisplayName = s.Round.Player.Name;
                entry.GivenName = s.Round.Player.Given;
                entry.FamilyName = s.Round.Player.Family;
                entry.PlayerProfile = ToPlayer(s.Round.Player).PlayerCustomerProfile ?? new CustomerProfileSummary { FirstName = s.Round.Player.Given, LastName = s.Round.Player.Family, EmailAddress = s.Round.Player.Email };
                entry.GolfCourse = course;
                entry.PlayerCourseHandicap = PlayingHandicap(store.Course(game.Round.CourseId), s.Round, game.HandicapPct);
                entry.NetToPar = s.Scored ? s.Net - s.Par : null;
                entry.NetTotalStrokes = s.Net;
                entry.GrossTotalStrokes = s.Gross;
                entry.Holes = s.Holes;
                return GraphAnswers.Typed(entry, Json);
            }).ToList();
        }

        private static Challenge ToChallenge(Store store, ChallengeState c)
        {
            var accepted = c.Stakes.SelectMany(s => s.PlayerIds).Distinct().ToList();
            var finished = accepted.Count > 0 && accepted.All(id => store.RoundsOf(c.Game.Round).FirstOrDefault(r => r.Player.Id == id)?.Finalized == true);
            return new Challenge
            {
                ChallengeId = c.Id,
                ReferenceId = (int)c.Game.Id,
                Status = finished ? ChallengeStatus.PlayCompleted : ChallengeStatus.InProgress,
                Title = c.Title,
                Currency = c.Currency,
                TotalBuyInAmount = new Money(c.Currency, c.Stakes.Sum(s => s.BuyIn)),
                Stakes = c.Stakes.Select(s => new ChallengeStake
                {
                    ChallengeStakeId = s.Id,
                    ReferenceId = s.StageOrder,
                    BuyInAmount = s.BuyIn,
                    TotalBoughtInAmount = s.BuyIn * s.PlayerIds.Count,
                    Players = s.PlayerIds.Select(id => new ChallengeStakePlayer { GolfOutingPlayerId = id, ChallengeStakePlayerStatus = ChallengeStakePlayerStatus.Accepted }).ToList()
                }).ToList()
            };
        }

        /// <summary>
        /// Each stake's pot (buy-in x golfers in it) goes to the golfers in it who lead the stage, split evenly; every
        /// other golfer in it owes each winner buy-in / winners. A stake nobody has scored in, or where all tie, pays
        /// nothing.
        /// </summary>
        private static ChallengeResult ToResult(Store store, ChallengeState c)
        {
            var stakeResults = new List<ChallengeStakeResult>();
            var owed = new Dictionary<(int Debtor, int Winner), decimal>();
            var net = new Dictionary<int, decimal>();
            var players = c.Game.Round.Outing.Players;
            foreach (var stake in c.Stakes)
            {
                var stage = c.Game.Variant.Stages.FirstOrDefault(s => s.Order == stake.StageOrder);
                var standings = stage == null ? new List<Standing>() : Standings(store, c.Game, stage).Where(s => stake.PlayerIds.Contains(s.Round.Player.Id)).ToList();
                var scored = standings.Where(s => s.Scored).ToList();
                var best = scored.Count == 0 ? 0 : scored.Min(s => Measure(c.Game, s));
                var winners = scored.Where(s => Measure(c.Game, s) == best).Select(s => s.Round.Player.Id).ToList();
                var pays = winners.Count > 0 && winners.Count < stake.PlayerIds.Count;
                foreach (var id in stake.PlayerIds)
                {
                    var won = pays && winners.Contains(id) ? stake.BuyIn * stake.PlayerIds.Count / winners.Count : 0;
                    net[id] = net.GetValueOrDefault(id) + (pays ? won - stake.BuyIn : 0);
                    var standing = scored.FirstOrDefault(s => s.Round.Player.Id == id);
                    stakeResults.Add(new ChallengeStakeResult
                    {
                        ChallengeStakeId = stake.Id,
                        CustomerDetails = Micro(players.First(p => p.Id == id)),
                        DistributionAmount = new Money(c.Currency, won),
                        NetWinnings = new Money(c.Currency, pays ? won - stake.BuyIn : 0),
                        Rank = standing == null ? null : new ChallengeStakeRank { Rank = scored.Count(o => Measure(c.Game, o) < Measure(c.Game, standing)) + 1, Tied = scored.Count(o => Measure(c.Game, o) == Measure(c.Game, standing)) > 1 }
                    });
                    if (pays && !winners.Contains(id))
                    {
                        winners.ForEach(w => owed[(id, w)] = owed.GetValueOrDefault((id, w)) + stake.BuyIn / winners.Count);
                    }
                }
            }
            return new ChallengeResult
            {
                Challenge = ToChallenge(store, c),
                ChallengeStakeResults = stakeResults,
                TotalDistributions = net.Keys.Select(id => new ChallengeTotalDistribution
                {
                    GolfOutingPlayerId = id,
                    CustomerDetails = Micro(players.First(p => p.Id == id)),
                    TotalChallengeWinnings = new Money(c.Currency, net[id]),
                    Recipients = owed.Where(o => o.Key.Debtor == id).Select(o => new ChallengeRecipient { GolfOutingPlayerId = o.Key.Winner, AmountOwed = o.Value, CustomerDetails = Micro(players.First(p => p.Id == o.Key.Winner)) }).ToList()
                }).ToList()
            };
        }

        private static CasualPlaySideGameDetail ToGame(Store store, SideGame g, bool includeChallengeResults = true) => new()
        {
            CasualPlaySideGameId = g.Id,
            Name = g.Variant.Name,
            SideGameTemplateName = g.Template.Name,
            SideGameTemplateVariantId = g.Variant.Id,
            GameFormat = (GameFormat)g.Variant.Format,
            SideGameCategory = (SideGameCategory)g.Template.Category,
            Stages = g.Variant.Stages.Select(s => new CasualPlaySideGameStage { StageOrder = s.Order, Name = s.Name }).ToList(),
            ChallengeResults = includeChallengeResults && g.Challenge != null ? new List<ChallengeResult> { ToResult(store, g.Challenge) } : new List<ChallengeResult>()
        };

        private static void MapSideGames(WebApplication app, Store store)
        {
            const string root = "/api/v2/golfOuting/{golfOutingId:int}/rounds/{golfOutingRoundId:int}/sideGames";

            // Runs the handler for the round, for a signed-in member of its outing (or anyone signed in, to read).
            IResult WithRound(HttpContext context, int outingId, int roundId, bool read, Func<OutingRound, IResult> handler)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var round = store.Round(outingId, roundId);
                    if (round == null)
                    {
                        return NotFound("golf outing round");
                    }
                    return read || round.Outing.IsMember(me) ? handler(round) : Fail(StatusCodes.Status403Forbidden, "The specified user does not have permission to edit the golf outing.");
                }
            }

            // The template list (any outing round, 0/0 before one exists), optionally only the given game formats.
            app.MapGet(root + "/templates", (HttpContext context, int page, int recordsPerPage) =>
            {
                if (CustomerEndpoints.GetSignedInCustomer(context) == null)
                {
                    return NotSignedIn();
                }
                var formats = context.Request.Query["gameFormat"].SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries))
                    .Select(v => int.TryParse(v, out var f) ? f : Enum.TryParse<GameFormat>(v, true, out var named) ? (int)named : -1).ToHashSet();
                var templates = store.Data.SideGameTemplates.Select(t => new SideGameTemplateSummary
                {
                    SideGameTemplateId = t.Id,
                    Name = t.Name,
                    Description = t.Description,
                    SideGameCategory = (SideGameCategory)t.Category,
                    SideGameTemplateVariants = t.Variants.Where(v => formats.Count == 0 || formats.Contains(v.Format)).Select((v, i) => new SideGameTemplateVariantSummary
                    {
                        SideGameTemplateVariantId = v.Id,
                        SideGameTemplateId = t.Id,
                        DisplayName = v.Name,
                        Description = v.Description,
                        GameFormatId = (GameFormat)v.Format,
                        DisplayOrder = i + 1,
                        StageNames = v.Stages.ToDictionary(s => s.Order, s => s.Name)
                    }).ToList()
                }).Where(t => t.SideGameTemplateVariants.Count > 0);
                return Ok(GraphAnswers.Page(templates, page, recordsPerPage));
            });

            // One game per template variant and round: asking again answers the existing one.
            app.MapPost(root, async (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
            {
                var input = await Read<CreateSideGameFromTemplateRequest>(context);
                return WithRound(context, golfOutingId, golfOutingRoundId, false, round =>
                {
                    var template = store.Data.SideGameTemplates.FirstOrDefault(t => t.Variants.Any(v => v.Id == input?.SideGameTemplateVariantId));
                    if (template == null)
                    {
                        return NotFound("side game template");
                    }
                    if (input.HandicapPercentage > 100)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The handicap percentage is at most 100.");
                    }
                    var game = round.SideGames.FirstOrDefault(g => g.Variant.Id == input.SideGameTemplateVariantId);
                    if (game == null)
                    {
                        game = new SideGame { Id = store.NewId(), Round = round, Template = template, Variant = template.Variants.First(v => v.Id == input.SideGameTemplateVariantId), HandicapPct = input.HandicapPercentage };
                        round.SideGames.Add(game);
                    }
                    return Ok(ToGame(store, game));
                });
            });

            app.MapGet(root, (HttpContext context, int golfOutingId, int golfOutingRoundId) =>
                WithRound(context, golfOutingId, golfOutingRoundId, true, round => Ok(GraphAnswers.Page(round.SideGames.Select(g => ToGame(store, g)), 1, 0))));

            app.MapGet(root + "/{sideGameId:long}", (HttpContext context, int golfOutingId, int golfOutingRoundId, long sideGameId, bool? includeChallengeResults) =>
                WithRound(context, golfOutingId, golfOutingRoundId, true, round =>
                    round.SideGames.FirstOrDefault(g => g.Id == sideGameId) is { } game ? Ok(ToGame(store, game, includeChallengeResults != false)) : NotFound("side game")));

            app.MapDelete(root + "/{sideGameId:long}", (HttpContext context, int golfOutingId, int golfOutingRoundId, long sideGameId) =>
                WithRound(context, golfOutingId, golfOutingRoundId, false, round =>
                {
                    var removed = round.SideGames.RemoveAll(g => g.Id == sideGameId);
                    return removed > 0 ? Done() : NotFound("side game");
                }));

            app.MapGet(root + "/{sideGameId:long}/stages/{stageOrder:long}", (HttpContext context, int golfOutingId, int golfOutingRoundId, long sideGameId, long stageOrder) =>
                WithRound(context, golfOutingId, golfOutingRoundId, true, round =>
                {
                    var game = round.SideGames.FirstOrDefault(g => g.Id == sideGameId);
                    var stage = game?.Variant.Stages.FirstOrDefault(s => s.Order == stageOrder);
                    return stage == null ? NotFound("side game stage") : Ok((IList<JsonNode>)Leaderboard(store, game, stage));
                }));
        }

        private static void MapChallenges(WebApplication app, Store store)
        {
            const string root = "/api/v2/scoring/sideGameChallenges";

            // Runs the handler for a live challenge, for a signed-in member of its outing.
            IResult WithChallenge(HttpContext context, int challengeId, Func<ChallengeState, Guid, IResult> handler)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var challenge = store.SideGames.Select(g => g.Challenge).FirstOrDefault(c => c?.Id == challengeId);
                    if (challenge == null)
                    {
                        return NotFound("challenge");
                    }
                    return challenge.Game.Round.Outing.IsMember(me) ? handler(challenge, me) : Fail(StatusCodes.Status403Forbidden, "The challenge belongs to another golf outing.");
                }
            }

            // One challenge per side game, a stake per named stage with a positive buy-in.
            app.MapPost(root + "/create/casualPlaySideGame", async (HttpContext context) =>
            {
                var input = await Read<CreateCasualPlaySideGameChallengeRequest>(context);
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var game = store.SideGames.FirstOrDefault(g => g.Id == input?.SideGameId);
                    if (game == null || !game.Round.Outing.IsMember(me))
                    {
                        return NotFound("side game");
                    }
                    if (game.Challenge != null)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "The side game already has a challenge.");
                    }
                    var stakes = input.Stakes ?? Array.Empty<CasualPlaySideGameChallengeStake>();
                    if (stakes.Length == 0 || stakes.Any(s => s.BuyInAmount <= 0 || game.Variant.Stages.All(st => st.Order != s.SideGameLeaderBoardId)) || stakes.Select(s => s.SideGameLeaderBoardId).Distinct().Count() < stakes.Length)
                    {
                        return Fail(StatusCodes.Status400BadRequest, "Each stake needs one of the game's stages and a positive buy-in.");
                    }
                    var challenge = new ChallengeState { Id = store.NewId(), Game = game, Title = string.IsNullOrWhiteSpace(input.Title) ? game.Variant.Name : input.Title, Currency = input.CurrencyCode == Currency.Unknown ? Currency.USD : input.CurrencyCode };
                    challenge.Stakes.AddRange(stakes.OrderBy(s => s.SideGameLeaderBoardId).Select(s => new StakeState { Id = store.NewId(), StageOrder = s.SideGameLeaderBoardId, BuyIn = s.BuyInAmount }));
                    game.Challenge = challenge;
                    return Ok(ToChallenge(store, challenge));
                }
            });

            // Buys the golfer (given, else the caller's place in the outing) into the named stakes at their buy-in.
            app.MapPost(root + "/{challengeId:int}/buyIn", async (HttpContext context, int challengeId) =>
            {
                var input = await Read<BuyInChallengeStakesRequest>(context);
                return WithChallenge(context, challengeId, (c, me) =>
                {
                    var outing = c.Game.Round.Outing;
                    var player = input?.GolfOutingPlayerId is { } id ? outing.Active.FirstOrDefault(p => p.Id == id) : outing.Active.FirstOrDefault(p => p.CustomerId == me);
                    if (player == null)
                    {
                        return NotFound("golf outing player");
                    }
                    var buyIns = input?.ChallengeStakeBuyIns ?? new List<ChallengeStakeBuyIn>();
                    if (buyIns.Count == 0 || buyIns.Any(b => c.Stakes.FirstOrDefault(s => s.Id == b.ChallengeStakeId) is not { } stake || b.BuyInAmount?.Amount != stake.BuyIn))
                    {
                        return Fail(StatusCodes.Status400BadRequest, "Each buy-in must name a stake of the challenge and match its amount.");
                    }
                    foreach (var stake in buyIns.Select(b => c.Stakes.First(s => s.Id == b.ChallengeStakeId)).Where(s => !s.PlayerIds.Contains(player.Id)))
                    {
                        stake.PlayerIds.Add(player.Id);
                    }
                    return Done();
                });
            });

            app.MapDelete(root + "/{challengeId:int}/player/{golfOutingPlayerId:int}/stakes/buyIns/all", (HttpContext context, int challengeId, int golfOutingPlayerId) =>
                WithChallenge(context, challengeId, (c, _) =>
                {
                    c.Stakes.ForEach(s => s.PlayerIds.Remove(golfOutingPlayerId));
                    return Done();
                }));
        }

        #region Contacts, customer lookup, linked handicap

        private const string GuestsKey = "CyleRaApi.Guests";

        /// <summary>
        /// The off-platform contacts (guests) of <paramref name="customer"/>, by last and first name (for the social
        /// area's recent golfers).
        /// </summary>
        internal static List<OffPlatformContact> GuestsOf(HttpContext context, Guid customer) =>
            context.Items[GuestsKey] is Func<Guid, List<OffPlatformContact>> guests ? guests(customer) : new List<OffPlatformContact>();

        private static void MapPeople(WebApplication app, Store store)
        {
            List<OffPlatformContact> ContactsOf(Guid customer) => store.Contacts.TryGetValue(customer, out var list) ? list : store.Contacts[customer] = new List<OffPlatformContact>();

            Func<Guid, List<OffPlatformContact>> guests = customer =>
            {
                lock (store)
                {
                    return ContactsOf(customer).OrderBy(c => c.LastName).ThenBy(c => c.FirstName).ToList();
                }
            };
            app.Use(async (context, next) =>
            {
                context.Items[GuestsKey] = guests;
                await next();
            });

            OffPlatformContact AddContact(Guid customer, NewOffPlatformContact input)
            {
                var contact = new OffPlatformContact { OffPlatformContactId = store.NewId(), FirstName = input.FirstName?.Trim(), LastName = input.LastName?.Trim(), EmailAddress = input.EmailAddress?.Trim(), Gender = input.Gender, Handicap = input.Handicap };
                ContactsOf(customer).Add(contact);
                return contact;
            }

            bool Valid(NewOffPlatformContact c) => c != null && (!string.IsNullOrWhiteSpace(c.FirstName) || !string.IsNullOrWhiteSpace(c.LastName));

            const string contacts = "/api/v2/customer/offPlatformContact";
            app.MapPost(contacts, async (HttpContext context) =>
            {
                var input = await Read<CreateOffPlatformContactRequest>(context);
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                if (!Valid(input))
                {
                    return Fail(StatusCodes.Status400BadRequest, "A contact needs a first or last name.");
                }
                lock (store)
                {
                    return Ok(AddContact(me, input));
                }
            });
            // Created in request order (the app matches them back by position).
            app.MapPost(contacts + "/create", async (HttpContext context) =>
            {
                var input = await Read<CreateOffPlatformContactsRequest>(context);
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                if (input?.NewOffPlatformContacts == null || !input.NewOffPlatformContacts.All(Valid))
                {
                    return Fail(StatusCodes.Status400BadRequest, "A contact needs a first or last name.");
                }
                lock (store)
                {
                    return Ok(input.NewOffPlatformContacts.Select(c => AddContact(me, c)).ToList());
                }
            });
            app.MapGet(contacts + "/{id:int}", (HttpContext context, int id) =>
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    return ContactsOf(me).FirstOrDefault(c => c.OffPlatformContactId == id) is { } c ? Ok(c) : NotFound("contact");
                }
            });
            app.MapPut(contacts + "/{id:int}", async (HttpContext context, int id) =>
            {
                var input = await Read<UpdateOffPlatformContactRequest>(context);
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                if (input == null || (string.IsNullOrWhiteSpace(input.FirstName) && string.IsNullOrWhiteSpace(input.LastName)))
                {
                    return Fail(StatusCodes.Status400BadRequest, "A contact needs a first or last name.");
                }
                lock (store)
                {
                    if (ContactsOf(me).FirstOrDefault(c => c.OffPlatformContactId == id) is not { } contact)
                    {
                        return NotFound("contact");
                    }
                    (contact.FirstName, contact.LastName, contact.EmailAddress) = (input.FirstName?.Trim(), input.LastName?.Trim(), input.EmailAddress?.Trim());
                    (contact.Gender, contact.Handicap) = (input.Gender, input.Handicap);
                    return Done();
                }
            });

            // Registered customers by e-mail; an unknown address maps to null.
            app.MapPost("/api/v1/customer/profile/lookup/byEmailAddresses", async (HttpContext context) =>
            {
                var input = await Read<GetCustomersByEmailRequest>(context);
                if (CustomerEndpoints.GetSignedInCustomer(context) == null)
                {
                    return NotSignedIn();
                }
                var found = new Dictionary<string, CustomerProfileDetail>();
                foreach (var email in (input?.EmailAddresses ?? new List<string>()).Where(e => !string.IsNullOrWhiteSpace(e)).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    found[email] = ToProfile(CustomerEndpoints.FindCustomer(context, c => string.Equals(c.EmailAddress, email.Trim(), StringComparison.OrdinalIgnoreCase)));
                }
                return Ok((IDictionary<string, CustomerProfileDetail>)found);
            });

            // The handicap provider: one golfer record per customer, created when access is requested, its index
            // the customer's handicap.
            app.MapGet("/api/v2/provider", (HttpContext context) =>
                CustomerEndpoints.GetSignedInCustomer(context) == null ? NotSignedIn() : Ok(new List<GPAProvider> { new() { Name = Provider, IsEnabled = true } }));

            const string golfer = "/api/v2/{provider}/golfer";
            app.MapPost(golfer + "/{golferId}/access", async (HttpContext context, string provider, string golferId) =>
            {
                var input = await Read<GolferAccessRequest>(context);
                var profile = CustomerEndpoints.GetSignedInCustomer(context);
                if (CustomerId(profile) is not { } me)
                {
                    return NotSignedIn();
                }
                if (!Provider.Equals(provider, StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(golferId))
                {
                    return NotFound("golfer");
                }
                lock (store)
                {
                    var handicap = profile.PrimaryHandicap ?? profile.ManualHandicap;
                    store.Golfers[me] = new AccessGolfer
                    {
                        GolferId = golferId.Trim(),
                        FirstName = profile.FirstName,
                        LastName = profile.LastName,
                        Gender = (GpaGender)(int)ToGender(profile.Gender),
                        HandicapIndexValue = handicap,
                        HandicapIndexDisplay = handicap?.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture),
                        AccessStatus = AccessStatus.Active
                    };
                    return Ok(new EmptyResponse { ResultMetadata = GraphAnswers.Success });
                }
            });
            app.MapGet(golfer + "/customerAccess", (HttpContext context, string provider) =>
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    return Provider.Equals(provider, StringComparison.OrdinalIgnoreCase) && store.Golfers.TryGetValue(me, out var g) ? Ok(g) : NotFound("linked golfer");
                }
            });
            app.MapGet(golfer + "/{golferId}/get", (HttpContext context, string provider, string golferId) =>
            {
                if (CustomerEndpoints.GetSignedInCustomer(context) == null)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    var g = store.Golfers.Values.FirstOrDefault(x => x.GolferId == golferId);
                    return g != null && Provider.Equals(provider, StringComparison.OrdinalIgnoreCase)
                        ? Ok(new GolferDetail { GolferId = g.GolferId, FirstName = g.FirstName, LastName = g.LastName, Gender = g.Gender, HandicapIndexValue = g.HandicapIndexValue, HandicapIndexDisplay = g.HandicapIndexDisplay })
                        : NotFound("golfer");
                }
            });
            // The linked golfers of that Handicap ID, last name (its start), state and country (their customer's address).
            app.MapGet(golfer + "/search", (HttpContext context, string provider, string golferId, string lastName, string state, string country, int page, int recordsPerPage) =>
            {
                if (CustomerEndpoints.GetSignedInCustomer(context) == null)
                {
                    return NotSignedIn();
                }
                bool Is(string value, string wanted) => string.IsNullOrWhiteSpace(wanted) || string.Equals(value, wanted.Trim(), StringComparison.OrdinalIgnoreCase);
                lock (store)
                {
                    var found = store.Golfers
                        .Select(p => (Golfer: p.Value, CustomerEndpoints.FindCustomer(context, c => c.CustomerID == p.Key.ToString())?.Address))
                        .Where(p => Provider.Equals(provider, StringComparison.OrdinalIgnoreCase) && Is(p.Golfer.GolferId, golferId) && Is(p.Address?.StateProvinceCode, state) && Is(p.Address?.Country, country)
                            && (string.IsNullOrWhiteSpace(lastName) || p.Golfer.LastName?.StartsWith(lastName.Trim(), StringComparison.OrdinalIgnoreCase) == true))
                        .Select(p => new GolferBase { GolferId = p.Golfer.GolferId, FirstName = p.Golfer.FirstName, LastName = p.Golfer.LastName, Gender = p.Golfer.Gender, HandicapIndexValue = p.Golfer.HandicapIndexValue, HandicapIndexDisplay = p.Golfer.HandicapIndexDisplay });
                    return Ok(GraphAnswers.Page(found, page, recordsPerPage));
                }
            });
        }

        #endregion
    }
}
