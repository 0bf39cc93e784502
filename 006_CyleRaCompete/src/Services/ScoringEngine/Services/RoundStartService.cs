/*
 * Starts a golf round, either by creating it on the server from the choices held by an
 * IRoundSetupService, or by reloading an existing round by its ids, and returns the result as a
 * RoundContext. CreateNewRound runs nine steps in a fixed order through an OperationStepper. Each
 * step fills fields of one shared RoundContext that later steps read: course data, the outing, its
 * players, tee group assignments, player rounds, side games, challenges, accepted stakes and the
 * competition link. The context and stepper are kept on the service between calls, so a call after
 * a failed one reuses them unless the setup token has changed. ResumeExistingRound does not use
 * the stepper; it builds a fresh context from the user's player round in four dependent loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.Models;

using Model = CyleRa.Services.Graph.Abstractions.V2.Models;
using Contracts = CyleRa.Services.Graph.Abstractions.V2.Contracts;

namespace CyleRa.Compete.Services.ScoringEngine.Services
{
    /// <summary>
    /// Holds per-service state (the setup token, the in-progress context, the stepper and the user
    /// profile), so one instance tracks one round start at a time.
    /// </summary>
    public class RoundStartService : IRoundStartService
    {
        protected IPlayerRoundsService RoundsService { get; }
        protected IGolfCoursesService CoursesService { get; }
        protected ISideGamesService SideGamesService { get; }
        protected ISideGameChallengesService ChallengesService { get; }
        protected ICompetitionsService CompetitionsService { get; }
        protected ICompetitionScorecardsService ScorecardsService { get; }
        protected ICustomerOffPlatformContactService OffPlatformContactService { get; }
        /// <summary>
        /// These three services are not injected; each access calls Locator.Get again.
        /// </summary>
        protected IGolfOutingsService GolfOutingsService => Locator.Get<IGolfOutingsService>();
        public ICustomerProfileService ProfileService => Locator.Get<ICustomerProfileService>();
        protected IAuthenticationService AuthService => Locator.Get<IAuthenticationService>();

        /// <summary>
        /// Token of the setup the in-progress context was built for; null before the first start
        /// and after a successful one.
        /// </summary>
        private int? RoundSetupToken { get; set; }
        /// <summary>
        /// The context being built by CreateNewRound. It stays set when a step throws, so the next
        /// call can continue with it; CreateSideGames also reads it directly.
        /// </summary>
        private RoundContext RoundContext { get; set; }
        /// <summary>
        /// Created once per service and reset only when the setup token changes or all steps
        /// finish.
        /// </summary>
        private OperationStepper<StartRoundStep> StartRoundStepper { get; }

        /// <summary>
        /// Set by SetUserProfileAsync; used to find which outing player and player round belong to
        /// the signed-in user.
        /// </summary>
        public UserProfile Profile { get; set; }
        
        public RoundStartService
        (
            IPlayerRoundsService roundsService,
            IGolfCoursesService coursesService,
            ISideGamesService sideGamesService,
            ISideGameChallengesService challengesService,
            ICompetitionsService competitionsService,
            ICompetitionScorecardsService scorecardsService,
            ICustomerOffPlatformContactService offPlatformContactService
        )
        {
            // Every injected service is required; a null argument fails construction at once
            // rather than at the first step that needs it.
            RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            SideGamesService = sideGamesService ?? throw new ArgumentNullException(nameof(sideGamesService));
            ChallengesService = challengesService ?? throw new ArgumentNullException(nameof(challengesService));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            ScorecardsService = scorecardsService ?? throw new ArgumentNullException(nameof(scorecardsService));
            OffPlatformContactService = offPlatformContactService ?? throw new ArgumentNullException(nameof(offPlatformContactService));
            StartRoundStepper = new OperationStepper<StartRoundStep>();
        }

        /// <summary>
        /// Each step receives the same context object and leaves its results there for the later
        /// steps, so the order of the RunStep calls is the order of data dependencies.
        /// </summary>
        public async Task<RoundContext> CreateNewRound(IRoundSetupService roundSetupService)
        {
            if(roundSetupService == null)
            {
                throw new ArgumentNullException(nameof(roundSetupService));
            }

            // Validation runs before the token check, so an invalid setup throws without touching
            // the kept context or stepper.
            roundSetupService.ValidateRoundSetup();
            // A changed token means the setup differs from the one the kept context was built for,
            // so that context and the stepper's progress are discarded and the round starts over.
            if(CheckRoundSetupToken(roundSetupService))
            {
                RoundContext = null;
                StartRoundStepper.Reset();
            }
            // Reuses the context left by a failed earlier call for the same setup, or creates one.
            var context = RoundContext ??= new RoundContext();

            // Course data comes first because CreateGolfOutingAsync reads the course id from the
            // context; the outing must exist before players, players before tee groups, tee groups
            // before player rounds, and side games before their challenges.
            await StartRoundStepper.RunStep(StartRoundStep.GetGolfCourseData,       () => GetGolfCourseDataAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.CreateGolfOuting,        () => CreateGolfOutingAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.AddPlayersToOuting,      () => AddPlayersToOutingAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.AssignPlayersToTeeGroup, () => AddPlayersToOutingTeeGroupAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.CreatePlayerRound,       () => CreatePlayerRoundsAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.CreateSideGames,         () => CreateSideGamesAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.CreateChallenges,        () => CreateChallengesAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.ActivateChallenges,      () => ActivateChallengesAsync(context, roundSetupService));
            await StartRoundStepper.RunStep(StartRoundStep.LinkCompetition,         () => LinkCompetitionToRoundAsync(context, roundSetupService));

            // After all steps finish, the state is cleared so the next call starts a new round;
            // the token is cleared too, so the next check stores the new token and returns false.
            RoundContext = null;
            RoundSetupToken = null;
            StartRoundStepper.Reset();

            return context;
        }

        /// <summary>
        /// Builds a fresh context without touching the in-progress one or the stepper.
        /// </summary>
        public async Task<RoundContext> ResumeExistingRound(int playerRoundId, int outingID, int outingRoundID, int? competitionId)
        {
            var context = new RoundContext();

            // The player round load must come first: the course and side game loads read the
            // user's player round it puts in the context.
            await ResumePlayerRoundsAsync(context, playerRoundId, outingID, outingRoundID, competitionId);
            await GetGolfCourseDataAsync(context);
            await ResumeSideGamesAsync(context);
            await GetCompetitionDetailAsync(context, competitionId);

            return context;
        }

        /// <summary>
        /// Returns true only when a token was stored and the new one differs, and stores the new
        /// token whenever none was stored or it changed. For example, with 5 stored, a new 7
        /// returns true and stores 7; a new 5 returns false; with none stored, any token is stored
        /// and false returned.
        /// </summary>
        protected bool CheckRoundSetupToken(IRoundSetupService roundSetupService)
        {
            var result = false;

            var newToken = roundSetupService.GetRoundSetupToken();

            if (RoundSetupToken.HasValue)
            {
                result = (RoundSetupToken.Value != newToken);
            }

            if(result || RoundSetupToken == null)
            {
                RoundSetupToken = newToken;
            }
            return result;
        }

        /// <summary>
        /// The course comes from the setup's selection; its hole features are fetched by course id,
        /// and either being missing fails the step with GolfCourseData.
        /// </summary>
        protected async Task GetGolfCourseDataAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var golfCourse = roundSetupService.SelectedGolfCourse;
            // With no selected course the lookup still runs with id 0, and the null check below
            // then throws.
            var golfCourseHoleFeatures = await CoursesService.GetGolfCourseHoleFeaturesAsync(golfCourse?.CourseId ?? 0);
            if (golfCourse == null || golfCourseHoleFeatures == null)
            {
                throw new RoundStartException(RoundStartError.GolfCourseData);
            }

            roundContext.GolfCourse = golfCourse;
            roundContext.HoleFeatures = golfCourseHoleFeatures;
        }

        /// <summary>
        /// Loads the profile without forcing a refresh (the false argument) and keeps it in Profile
        /// for the later steps.
        /// </summary>
        protected async Task<UserProfile> SetUserProfileAsync()
        {
            var userProfile = await AuthService?.GetUserProfileAsync(false);
            Profile = userProfile;
            return Profile;
        }

        /// <summary>
        /// Loads the profile first so that CreatePlayerRoundsAsync, a later step, can match the
        /// user's round against Profile.
        /// </summary>
        protected async Task CreateGolfOutingAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            await SetUserProfileAsync();

            // The outing has one round teeing off now, on the course found by the first step; the
            // cast to byte needs a handicap percentage between 0 and 255.
            var userRound = new CreateGolfOutingRoundRequest
            {
                GolfCourseId = roundContext.GolfCourse.CourseId,
                TeeTimeUtc = DateTime.UtcNow,
                HandicapPercentage = (byte)roundSetupService.HandicapPercentage,
                RoundHoleType = roundSetupService.RoundType,
            };

            var rounds = new List<CreateGolfOutingRoundRequest>();
            rounds.Add(userRound);

            // The outing starts with a single tee group of four; AddPlayersToOutingTeeGroupAsync
            // adds a second group when a player is placed beyond it.
            var teeGroup = new CreateGolfOutingRequest.TeeGroupTemplate
            {
                TeeGroupName = "Group One",
                MaxPlayerCount = 4
            };

            var teeGroups = new List<CreateGolfOutingRequest.TeeGroupTemplate>();
            teeGroups.Add(teeGroup);

            // The outing itself allows up to eight players, matching the two groups of four that
            // the tee group step can reach.
            var subOuting = new CreateGolfOutingRequest
            {
                Rounds = rounds,
                TeeGroups = teeGroups,
                Title = "Outing",
                MaxPlayerCount = 8
            };

            // A manual handicap index is sent only when the user has no linked handicap.
            if(!roundSetupService.HasLinkedHandicap)
            {
                subOuting.RoundHandicapIndex = roundSetupService.ManualHandicap;
            }

            roundContext.GolfOuting = await GolfOutingsService.CreateGolfOutingAsync(subOuting);
        }

        /// <summary>
        /// Turns every guest golfer in every setup group into a player entry, adds them to the
        /// outing created by the previous step, and reloads the outing.
        /// </summary>
        protected async Task AddPlayersToOutingAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var playerEntryList = new List<AddGolfOutingPlayerRequest.PlayerEntry>();

            var guestGolfersGroups = roundSetupService.GuestGolfers;

            // Runs before the entries are built, so guests saved as new contacts here carry their
            // new OffPlatformContactId into the entries below.
            await UpdateOffPlatformContactsAsync(guestGolfersGroups);

            foreach (var playerGroup in guestGolfersGroups)
            {
                foreach (var player in playerGroup.Golfers)
                {
                    // Every entry is a guest; the user is not added here.
                    var entry = new AddGolfOutingPlayerRequest.PlayerEntry
                    {
                        Role = GolfOutingPlayerRole.Guest
                    };
                    
                    if (player is RecentSocialInteractionOffPlatformContactProfileEntry guest
                        && guest.OffPlatformContact != null)
                    {
                        entry.OffPlatformContactId = guest.OffPlatformContact.OffPlatformContactId;
                        entry.FamilyName = guest.OffPlatformContact.LastName;
                        entry.GivenName = guest.OffPlatformContact.FirstName;
                        entry.EmailAddress = guest.OffPlatformContact.EmailAddress;
                        entry.Gender = guest.OffPlatformContact.Gender;
                        // The handicap is only set when the contact has one.
                        if (guest.OffPlatformContact.Handicap.HasValue)
                        {
                            entry.Handicap = guest.OffPlatformContact.Handicap.Value;
                        }
                    }
                    else if (player is RecentSocialInteractionCustomerProfileEntry customer
                        && customer.CustomerProfile != null)
                    {
                        entry.PlayerCustomerId = customer.CustomerProfile.CustomerId;
                        entry.GivenName = customer.CustomerProfile.FirstName;
                        entry.FamilyName = customer.CustomerProfile.LastName;
                        entry.Gender = customer.CustomerProfile.Gender;
                        // The handicap is only set when the customer has a primary handicap.
                        if (customer.CustomerProfile.PrimaryHandicap?.HandicapValue != null)
                        {
                            entry.Handicap = (decimal)(customer.CustomerProfile.PrimaryHandicap?.HandicapValue).Value;
                        }
                    }
                    // An entry is added even when the golfer is neither kind or has no contact or
                    // profile, carrying only its role.
                    playerEntryList.Add(entry);
                }
            }
            try
            {
                var addPlayersRequest = new AddGolfOutingPlayerRequest
                {
                    Players = playerEntryList
                };

                // The add request is skipped when there are no guests, but the outing is still
                // reloaded.
                if (addPlayersRequest?.Players?.Count > 0)
                {
                    await GolfOutingsService.AddPlayersToGolfOutingAsync(roundContext.GolfOuting.GolfOutingId, addPlayersRequest);
                }
                // The reload gives the context the outing as the server now holds it, including
                // the players just added.
                roundContext.GolfOuting = await GolfOutingsService.GetGolfOutingAsync(roundContext.GolfOuting.GolfOutingId);
            }
            catch(Exception e)
            {
               // Errors are reported and rethrown, so the step still fails.
               e.ReportException();
               throw;
            }
        }
        
        /// <summary>
        /// Places each outing player in a tee group by index: 0 for the user, the guest's setup
        /// GroupId for a matched guest. It creates the second group when an index needs it, then
        /// sends all assignments in one request.
        /// </summary>
        protected async Task AddPlayersToOutingTeeGroupAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var teeGroupRequest = new AssignPlayersToTeeGroupsRequest
            {
                Assignments = new List<AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment>()
            };
            // Profile is normally set by CreateGolfOutingAsync; it is loaded here when it is not.
            var profile = Profile ?? await SetUserProfileAsync();
            
            // get list of tee times and the hosted tee group ids
            var roundId = roundContext.GolfOuting.RoundSummariesPaginated.Items.FirstOrDefault().GolfOutingRoundId;
            // Only the first round of the outing is used, since CreateGolfOutingAsync creates
            // exactly one.
            roundContext.TeeGroups = await GolfOutingsService.GetTeeGroups(roundContext.GolfOuting.GolfOutingId, roundId);

            // Players for whom GetUserTeeGroupId finds no match (-1) are skipped and get no
            // assignment.
            foreach (var player in roundContext.OutingPlayers)
            {
                var playerTeeGroupId = GetUserTeeGroupId(player, profile, roundSetupService);

                if (playerTeeGroupId != -1)
                {
                    // check again for count
                    if (roundContext.TeeGroups.Count <= playerTeeGroupId)
                    {
                        // At most two groups are kept: when two already exist and the index is
                        // beyond them, the step fails rather than creating a third.
                        if(roundContext.TeeGroups.Count >= 2)
                        {
                            // The alert is shown, then the step fails so that it runs again
                            // on the next attempt.
                            OutingsUtil.ShowNoMoreGroupsAvailableAlertAsync();
                            throw new RoundStartException(RoundStartError.PlayerRound);
                        }

                        //we need to create a tee group first in this case
                        var assignPlayersRequest = new CreateGolfOutingRoundTeeGroupRequest
                        {
                            MaxPlayerCount = 4,
                            TeeGroupName = $@"Group {playerTeeGroupId + 1}",
                            TeeOffTimeUtc = DateTime.UtcNow
                        };

                        // Only one group is created per player, named after the wanted index, for
                        // example "Group 2" for index 1.
                        await GolfOutingsService.CreateTeeGroup(roundContext.GolfOuting.GolfOutingId
                                                                , roundId
                                                                , assignPlayersRequest);

                        // The groups are fetched again so the new group's server id is known.
                        roundContext.TeeGroups = await GolfOutingsService.GetTeeGroups(roundContext.GolfOuting.GolfOutingId, roundId);
                    }

                    var groupId = playerTeeGroupId;
                    if(groupId < 0)
                    {
                        groupId = 0;
                    }
                    // Sorting by TeeGroupId makes index 0 the group with the lowest id on every
                    // pass.
                    roundContext.TeeGroups = roundContext.TeeGroups.OrderBy(group => group.TeeGroupId).ToList();
                    // For example, with groups of ids 11 and 12, index 1 picks 12. An index still
                    // beyond the count falls back to the first group, and an empty list gives
                    // null.
                    int? userGroupId = roundContext.TeeGroups.Count > groupId ? roundContext.TeeGroups[groupId]?.TeeGroupId : roundContext.TeeGroups.FirstOrDefault()?.TeeGroupId;
                    var teeGroupId = userGroupId ?? 0;
                    // A resolved id of 0 means no group was found, so the player is left
                    // unassigned.
                    if(teeGroupId != 0)
                    {
                        var groupAssignment = new AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment
                        {
                            GolfOutingPlayerId = player.GolfOutingPlayerId,
                            GolfOutingRoundTeeGroupId = teeGroupId
                        };

                        teeGroupRequest.Assignments.Add(groupAssignment);
                    }
                }
            }
            
            // The request is sent even when no assignments were collected.
            await GolfOutingsService.AssignPlayersToTeeGroup(roundContext.GolfOuting.GolfOutingId
                                                             , roundId
                                                             , teeGroupRequest);
            // Both reloads are needed: the outing now shows the assignments, and GolfOutingRound,
            // first set here, is required by CreatePlayerRoundsAsync.
            roundContext.GolfOuting = await GolfOutingsService.GetGolfOutingAsync(roundContext.GolfOuting.GolfOutingId);
            roundContext.GolfOutingRound = await GolfOutingsService.GetGolfOutingRound(roundContext.GolfOuting.GolfOutingId, roundId);
        }
        
        /// <summary>
        /// Creates one player round per outing player on the outing round. It appends each to the
        /// context's round and records which one belongs to the signed-in user.
        /// </summary>
        protected async Task CreatePlayerRoundsAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            // Fails with PlayerRound when the tee group step left no outing round or the outing
            // has no players.
            if (roundContext?.GolfOutingRound == null || roundContext.OutingPlayers.Count < 1)
            {
                throw new RoundStartException(RoundStartError.PlayerRound);
            }

            if (roundContext.GolfOutingRound.PlayerRounds == null)
            {
                roundContext.GolfOutingRound.PlayerRounds = new List<PlayerRoundDetail>();
            }

            var outingId = roundContext.GolfOuting.GolfOutingId;
            var roundId = roundContext.GolfOutingRound.GolfOutingRoundId;

            // Play starts on hole 1 unless the setup is an ICompeteRoundSetupService, which
            // supplies its own starting hole.
            var startingHole = 1;
            if (roundSetupService is ICompeteRoundSetupService competeRoundSetupService)
            {
                startingHole = competeRoundSetupService.StartingHole;
            }

            foreach (var player in roundContext.OutingPlayers)
            {
                // Every player gets the same tee marker, round type and tee time of now.
                var request = new CreatePlayerRoundRequest
                {
                    TeeTimeUtc = DateTime.UtcNow,
                    TeeMarkerName = roundSetupService.SelectedMarker.Name,
                    Notes = string.Empty,
                    StartingHole = (byte?)startingHole,
                    RoundType = roundSetupService.RoundType,
                };

                // Rounds are created one at a time, in the order of OutingPlayers.
                var playerRound = await GolfOutingsService.CreatePlayerRoundDetail(outingId, roundId, player.GolfOutingPlayerId, request);
                roundContext.GolfOutingRound.PlayerRounds.Add(playerRound);
                // Guid.ToString gives lowercase hex, so the case-insensitive comparison also
                // matches a Profile.Guid written in capitals. If no round matches, UserRoundId is
                // not set here.
                if (!string.IsNullOrWhiteSpace(Profile?.Guid))
                {
                    if (playerRound.PlayerCustomerId.ToString().Equals(Profile?.Guid, StringComparison.OrdinalIgnoreCase))
                    {
                        roundContext.UserRoundId = playerRound.PlayerRoundId;
                    }
                }
            }
            // The competition is stored even when no round was linked; LinkCompetitionToRoundAsync
            // links it later.
            roundContext.Competition = roundSetupService.SelectedCompetition;
        }

        /// <summary>
        /// Counts guests who can be invited: customer entries with a customer id other than
        /// Guid.Empty, and off-platform entries with a non-blank email. For example, two customers
        /// and one contact without email give 2; a null setup or guest list gives 0.
        /// </summary>
        protected virtual int GetRoundPlayerInviteCount(IRoundSetupService roundSetupService)
        {
            return roundSetupService?.GuestGolfers?.SelectMany(x => x.Golfers).Count(x => (x is RecentSocialInteractionCustomerProfileEntry customerEntry
                                                                                                    && customerEntry.CustomerProfile?.CustomerId != default(Guid))
                                                                                                || (x is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformEntry
                                                                                                    && !string.IsNullOrWhiteSpace(offPlatformEntry.OffPlatformContact?.EmailAddress))) ?? 0;
        }

        /// <summary>
        /// Side games are created only when the outing round exists and the setup has templates;
        /// otherwise SideGames is left as it was.
        /// </summary>
        protected async Task CreateSideGamesAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var outingRoundID = roundContext.GolfOutingRound?.GolfOutingRoundId;
            var handicapPercentage = roundSetupService.HandicapPercentage;
            var sideGameTemplates = roundSetupService.SideGameTemplates;

            if(outingRoundID != null && sideGameTemplates != null)
            {
                // CreateSideGames reads the outing and round ids from the RoundContext property,
                // which inside CreateNewRound is the same object as the context passed here.
                var sideGames = await CreateSideGames(outingRoundID.GetValueOrDefault(),
                                            handicapPercentage,
                                            sideGameTemplates);

                // The round is reloaded so the context holds it with its new side games.
                roundContext.GolfOutingRound = await GolfOutingsService.GetGolfOutingRound(roundContext.GolfOuting.GolfOutingId, outingRoundID.GetValueOrDefault());
                roundContext.SideGames = sideGames;

                // analytics
                AnalyticsFactory.ReportGamesInviteSent(sideGames?.Count ?? 0);
            }
        }

        /// <summary>
        /// Challenges need both the side games from the previous step and the setup's challenge
        /// configurations; without either the step does nothing.
        /// </summary>
        protected async Task CreateChallengesAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var sideGames = roundContext.SideGames;
            var sideGameChallenges = roundSetupService.SideGameChallenges;

            if (sideGames != null && sideGameChallenges != null)
            {
                var challenges = await CreateChallenges(sideGames, sideGameChallenges);

                roundContext.Challenges = challenges;

                // analytics
                AnalyticsFactory.ReportChallengeInviteSent(challenges?.Count ?? 0);
            }
        }

        /// <summary>
        /// Accepts the stakes of every challenge created by the previous step; with no challenges
        /// the side games are not reloaded.
        /// </summary>
        protected async Task ActivateChallengesAsync(RoundContext roundContext, IRoundSetupService _)
        {
            var challenges = roundContext.Challenges;
            if (challenges != null)
            {
                // Stakes are accepted in parallel; one failed acceptance makes the whole step
                // throw.
                await Task.WhenAll(challenges?.Select(async x =>
                {
                    await ChallengesService.AcceptSideGameChallengeStakesAsync(x);
                }));

                // The side games are reloaded so that they carry their challenges and the stakes
                // just accepted, as a resumed round's do.
                roundContext.SideGames = await GetSideGames(roundContext.GolfOuting.GolfOutingId, roundContext.GolfOutingRound.GolfOutingRoundId);
            }
        }

        /// <summary>
        /// Links only when the user's player round was found and a competition is selected.
        /// </summary>
        protected async Task LinkCompetitionToRoundAsync(RoundContext roundContext, IRoundSetupService roundSetupService)
        {
            var competition = roundSetupService.SelectedCompetition;

            if(roundContext.UserPlayerRound != null && competition != null)
            {
                await LinkPlayerRoundToCompetition(roundContext.UserPlayerRound, competition);
                roundContext.Competition = competition;
            }
        }

        /// <summary>
        /// Fetches the outing, the round and its tee groups in parallel, then marks the given
        /// player round as the user's.
        /// </summary>
        protected async Task ResumePlayerRoundsAsync(RoundContext roundContext, int playerRoundId, int outingID, int outingRoundID, int? competitionId)
        {
            var outingTask = GolfOutingsService.GetGolfOutingAsync(outingID);
            var outingRoundTask = GolfOutingsService.GetGolfOutingRound(outingID, outingRoundID);
            var teeGroupsTask = GolfOutingsService.GetTeeGroups(outingID, outingRoundID);
            await Task.WhenAll(outingTask, outingRoundTask, teeGroupsTask);
            
            roundContext.GolfOuting = outingTask.Result;
            roundContext.GolfOutingRound = outingRoundTask.Result;
            roundContext.TeeGroups = teeGroupsTask.Result;
            roundContext.UserRoundId = playerRoundId;
            // A missing outing, round or user round fails the resume with PlayerRound, so the
            // later loads can rely on the user's round.
            if (roundContext.GolfOuting == null || roundContext.GolfOutingRound == null || roundContext.UserPlayerRound == null)
            {
                throw new RoundStartException(RoundStartError.PlayerRound);
            }
        }

        /// <summary>
        /// For a resumed round the course comes from the user's player round rather than from a
        /// setup selection.
        /// </summary>
        protected async Task GetGolfCourseDataAsync(RoundContext roundContext)
        {
            var playerRound = roundContext.UserPlayerRound;
            if(playerRound == null)
            {
                throw new RoundStartException(RoundStartError.GolfCourseData);
            }

            var golfCourse = playerRound.GolfCourse;
            var golfCourseHoleFeatures = await CoursesService.GetGolfCourseHoleFeaturesAsync(playerRound.GolfCourseId);
            if (golfCourse == null || golfCourseHoleFeatures == null)
            {
                throw new RoundStartException(RoundStartError.GolfCourseData);
            }

            roundContext.GolfCourse = golfCourse;
            roundContext.HoleFeatures = golfCourseHoleFeatures;
        }

        /// <summary>
        /// Loads the side games of the outing round named by the user's player round.
        /// </summary>
        protected async Task ResumeSideGamesAsync(RoundContext roundContext)
        {
            var outingID = roundContext.UserPlayerRound?.GolfOutingInfo.GolfOutingId ?? 0;
            var outingRoundID = roundContext.UserPlayerRound?.GolfOutingInfo.GolfOutingRoundId ?? 0;

            // A missing id (0) leaves SideGames unset instead of failing the resume.
            if(outingID == 0 || outingRoundID == 0)
            {
                return;
            }

            var sideGames = await GetSideGames(outingID, outingRoundID);
            roundContext.SideGames = sideGames;
        }

        /// <summary>
        /// The competition is loaded only when an id was given; otherwise Competition stays null.
        /// </summary>
        protected async Task GetCompetitionDetailAsync(RoundContext roundContext, int? competitionId)
        {
            if(competitionId != null)
            {
                var competition = await CompetitionsService.GetCompetitionDetailAsync((int)competitionId);
                roundContext.Competition = competition;
            }
        }

        /// <summary>
        /// Saves off-platform guests that have no contact id yet (id 0) as new contacts and swaps
        /// the saved contacts into their entries, so the entries carry server ids.
        /// </summary>
        protected async Task UpdateOffPlatformContactsAsync(IList<PlayerGroup> playerGroups)
        {
            try
            {
                // Only off-platform entries whose contact id is 0 count as new; customers and
                // saved contacts are left alone.
                var newGuests = playerGroups
                                            .SelectMany(x => x.Golfers)
                                            .Where(x => x is RecentSocialInteractionOffPlatformContactProfileEntry guest
                                            && guest.OffPlatformContact.OffPlatformContactId == 0).ToList();

                if (newGuests?.Count > 0)
                {
                    var request = new CreateOffPlatformContactsRequest
                    {
                        NewOffPlatformContacts = newGuests.Select(x => CreateOffPlatformContactRequest(x as RecentSocialInteractionOffPlatformContactProfileEntry)).ToList()
                    };

                    var contacts = await OffPlatformContactService.CreateOffPlatformContactsAsync(request);
                    // Contacts are paired with guests by position: the i-th returned contact
                    // replaces the i-th new guest's contact. If the counts differ, none are
                    // replaced and the guests keep id 0, so later matching falls back to email or
                    // name.
                    if (request.NewOffPlatformContacts.Count == contacts?.Count)
                    {
                        for (int i = 0; i < contacts.Count; i++)
                        {
                            (newGuests[i] as RecentSocialInteractionOffPlatformContactProfileEntry).OffPlatformContact = contacts[i];
                        }
                    }
                }
            }
            catch
            {
                // we allow this to run disconnected from any hard error because it does not impact playing a round
            }
        }

        /// <summary>
        /// Creates one side game per template on the in-progress outing round. Any failure is
        /// rethrown as a SideGames RoundStartException with the original as its inner exception.
        /// </summary>
        protected async Task<IList<CasualPlaySideGameDetail>> CreateSideGames(
            int sharedScorecardId,
            int handicapPercentage,
            IList<SideGameTemplateVariantSummary> sideGameTemplates)
        {
            try
            {
                // All requests are started together and awaited as a group; the result list keeps
                // template order.
                var sideGames = await Task.WhenAll(sideGameTemplates.Select(x =>
                {
                    var request = new CreateSideGameFromTemplateRequest
                    {
                        HandicapPercentage = (byte?)handicapPercentage,
                        SideGameTemplateVariantId = x.SideGameTemplateVariantId
                    };

                    return GolfOutingsService.CreateSideGame(RoundContext.GolfOuting.GolfOutingId, RoundContext.GolfOutingRound.GolfOutingRoundId, request);
                }));
                return sideGames?.ToList();
            }
            catch (Exception e)
            {
                throw new RoundStartException(RoundStartError.SideGames, e);
            }
        }

        /// <summary>
        /// Returns the side games of an outing round, or null when the response is null; errors
        /// become SideGames RoundStartExceptions.
        /// </summary>
        protected async Task<IList<CasualPlaySideGameDetail>> GetSideGames(int outingID, int outingRoundID)
        {
            try
            {
                return (await GolfOutingsService.GetSideGames(outingID, outingRoundID))?.Items;
            }
            catch (Exception e)
            {
                throw new RoundStartException(RoundStartError.SideGames, e);
            }
        }

        /// <summary>
        /// Pairs each side game with the challenge configuration for the same template variant and
        /// creates one challenge per complete pair, building its stakes from the configuration.
        /// Failures become Challenges RoundStartExceptions.
        /// </summary>
        protected async Task<IList<Challenge>> CreateChallenges(
            IList<CasualPlaySideGameDetail> sideGames,
            IList<ChallengeConfigurationBase> challengeConfigurations)
        {
            try
            {
                // Keyed by template variant id, so at most one side game and one configuration
                // take part per variant.
                var sideGameChallenges = new Dictionary<int, SideGameChallenge>();

                foreach (var sideGame in sideGames)
                {
                    var templateVariantID = sideGame.SideGameTemplateVariantId;
                    // When two side games share a variant, the first one is kept.
                    if (!sideGameChallenges.TryGetValue(templateVariantID, out var sideGameChallenge))
                    {
                        sideGameChallenges[templateVariantID] = new SideGameChallenge { SideGame = sideGame };
                    }
                }

                foreach(var challengeConfiguration in challengeConfigurations)
                {
                    var templateVariantID = challengeConfiguration.SideGameTemplateVariantId;
                    // Configurations with no matching side game are ignored; a later configuration
                    // for the same variant replaces an earlier one.
                    if(sideGameChallenges.TryGetValue(templateVariantID, out var sideGameChallenge))
                    {
                        sideGameChallenge.ChallengeConfiguration = challengeConfiguration;
                    }
                }

                // Pairs missing either half are dropped, so a side game without a configuration
                // gets no challenge.
                var tasks = sideGameChallenges.Values?
                                                .Where(x => x.SideGame != null && x.ChallengeConfiguration != null)
                                                .Select(x =>
                                                {
                                                    var request = new CreateCasualPlaySideGameChallengeRequest
                                                    {
                                                        SideGameId = (int)x.SideGame.CasualPlaySideGameId,
                                                        Title = x.ChallengeConfiguration.ChallengeTitle,
                                                        CurrencyCode = x.ChallengeConfiguration.CurrencyCode
                                                    };

                                                    //convert stakes configuration
                                                    var stakes = new List<CasualPlaySideGameChallengeStake>();

                                                    if (x.ChallengeConfiguration is RoundChallengeConfiguration roundChallengeConfiguration)
                                                    {
                                                        var stageCount = x.SideGame.Stages?.Count ?? 0;
                                                        // A round challenge splits its amount evenly over
                                                        // the side game's stages, one stake per stage keyed
                                                        // by StageOrder. For example, 30 over 3 stages gives
                                                        // a stake of 10 on each.
                                                        var stageAmount = roundChallengeConfiguration.ChallengeAmount / stageCount;

                                                        foreach (var stage in x.SideGame.Stages)
                                                        {
                                                            stakes.Add(new CasualPlaySideGameChallengeStake
                                                            {
                                                                SideGameLeaderBoardId = stage.StageOrder,
                                                                BuyInAmount = stageAmount
                                                            });
                                                        }
                                                    }
                                                    else if (x.ChallengeConfiguration is CustomChallengeConfiguration customChallengeConfiguration)
                                                    {
                                                        // A custom challenge has one stake per entry, with
                                                        // the key as leaderboard id and the value as buy-in.
                                                        foreach (var challengeAmount in customChallengeConfiguration.ChallengeAmounts)
                                                        {
                                                            stakes.Add(new CasualPlaySideGameChallengeStake
                                                            {
                                                                SideGameLeaderBoardId = challengeAmount.Key,
                                                                BuyInAmount = challengeAmount.Value
                                                            });
                                                        }
                                                    }

                                                    // Configurations of neither kind give a challenge
                                                    // with an empty stake array.
                                                    request.Stakes = stakes.ToArray();

                                                    return ChallengesService.CreateSideGameChallengeAsync(request);
                                                });

                // The challenges are created in parallel and returned in the order of the pairs.
                return (await Task.WhenAll(tasks))?.ToList();
            }
            catch (Exception e)
            {
                throw new RoundStartException(RoundStartError.Challenges, e);
            }
        }

        /// <summary>
        /// Links the player round to the competition's default division and round. Failures become
        /// LinkCompetition RoundStartExceptions.
        /// </summary>
        protected async Task LinkPlayerRoundToCompetition(PlayerRoundDetail playerRound, CompetitionDetail competition)
        {
            try
            {
                // A competition without a default division or round sends 0 for that id.
                var divisionID = competition?.GetDefaultDivision()?.DivisionId ?? 0;
                var roundID = competition?.GetDefaultRound()?.CompetitionRoundId ?? 0;
                await ScorecardsService.LinkPlayerRoundToCompetitionEntryAsync(competition.CompetitionId, divisionID, roundID, playerRound.PlayerRoundId);
            }
            catch (Exception e)
            {
                throw new RoundStartException(RoundStartError.LinkCompetition, e);
            }
        }

        /// <summary>
        /// Returns the tee group index for an outing player: -1 for no player or no match, 0 for
        /// the signed-in user, otherwise the GroupId of the first setup group holding a matching
        /// guest.
        /// </summary>
        private static int GetUserTeeGroupId(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.GolfOutingPlayer player, UserProfile userProfile, IRoundSetupService roundSetupService)
        {
            if (player == null)
            {
                return -1;
            }

            // The user's customer id is compared as text, ignoring case, with the profile Guid.
            if(player.PlayerCustomerProfile?.CustomerId.ToString().Equals(userProfile?.Guid, StringComparison.OrdinalIgnoreCase) == true)
            {
                return 0;
            }

            // Guest groups and golfers are searched in setup order, and the first match wins.
            foreach (var playerGroup in roundSetupService.GuestGolfers)
            {
                foreach (var golfer in playerGroup.Golfers)
                {
                    if (golfer is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformContactProfileEntry)
                    {
                        // Contacts with id 0 are unsaved, so they are matched by email and then by
                        // name instead.
                        if (offPlatformContactProfileEntry.OffPlatformContact?.OffPlatformContactId != 0
                            && offPlatformContactProfileEntry.OffPlatformContact?.OffPlatformContactId == player.OffPlatformContactId)
                        {
                            return (int) playerGroup.GroupId;
                        }
                        
                        // The email comparison is exact and case-sensitive.
                        if (!string.IsNullOrWhiteSpace(offPlatformContactProfileEntry?.OffPlatformContact?.EmailAddress)
                            && offPlatformContactProfileEntry?.OffPlatformContact?.EmailAddress.Equals(player.EmailAddress) == true)
                        {
                            return (int) playerGroup.GroupId;
                        }
                        
                        // A null FirstName or LastName does not match.
                        if (offPlatformContactProfileEntry?.OffPlatformContact?.FirstName?.Equals(player.GivenName) == true
                            && offPlatformContactProfileEntry?.OffPlatformContact?.LastName?.Equals(player.FamilyName) == true)
                        {
                            return (int) playerGroup.GroupId;
                        }
                    }
                    else if (golfer is RecentSocialInteractionCustomerProfileEntry customerProfileEntry 
                        && customerProfileEntry.CustomerProfile?.CustomerId == player.PlayerCustomerProfile?.CustomerId)
                    {
                        // Customers are matched on CustomerId alone.
                        return (int) playerGroup.GroupId;
                    }
                }
            }

            // A player matching neither the user nor any guest gets no tee group assignment.
            return -1;
        }

        /// <summary>
        /// Holds one side game and its challenge configuration while CreateChallenges pairs them by
        /// template variant.
        /// </summary>
        protected class SideGameChallenge
        {
            public CasualPlaySideGameDetail SideGame { get; set; }
            public ChallengeConfigurationBase ChallengeConfiguration { get; set; }
        }

        /// <summary>
        /// Copies a guest's contact details into a new-contact request; when the contact is null,
        /// every field is null and Gender is Unknown.
        /// </summary>
        internal static NewOffPlatformContact CreateOffPlatformContactRequest(RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            return new NewOffPlatformContact
            {
                FirstName = guest.OffPlatformContact?.FirstName,
                LastName = guest.OffPlatformContact?.LastName,
                EmailAddress = guest.OffPlatformContact?.EmailAddress,
                Gender = guest.OffPlatformContact?.Gender ?? CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Unknown,
                Handicap = guest.OffPlatformContact?.Handicap
            };
        }

        /// <summary>
        /// Numbered from 1 in the order CreateNewRound runs the steps, one value per step.
        /// </summary>
        public enum StartRoundStep
        {
            GetGolfCourseData = 1,
            CreateGolfOuting,
            AddPlayersToOuting,
            AssignPlayersToTeeGroup,
            CreatePlayerRound,
            CreateSideGames,
            CreateChallenges,
            ActivateChallenges,
            LinkCompetition
        }
    }
}
