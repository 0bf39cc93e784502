using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;


namespace CyleRa.Compete.Services.ScoringEngine.Services
{
    public class RoundSetupService : IRoundSetupService
    {
        #region Properties

        /// <summary>
        /// Client api for customer profile endpoints from Graph API
        /// </summary>
        protected virtual ICustomerProfileApi CustomerProfileApiService => Locator.Get<ICustomerProfileApi>();

        /// <summary>
        /// Service used to create new player rounds
        /// </summary>
        protected IPlayerRoundsService RoundsService { get; }

        /// <summary>
        /// List of player groups info
        /// </summary>
        public IList<PlayerGroupInfo> PlayerGroupsInfo { get; set; }

        #endregion

        #region Constructor

        public RoundSetupService(IPlayerRoundsService roundsService)
        {
            RoundsService = roundsService
                            ?? throw new ArgumentNullException(nameof(roundsService));

            // Group 0 is the owner's group: it lets the owner pick 3 others, for 4 players at
            // most. Group 1 lets all 4 places be picked. ValidateGolfersGroupAsync relies on
            // exactly one entry having IsOwnerGroup set.
            PlayerGroupsInfo = new List<PlayerGroupInfo>()
                {
                    new PlayerGroupInfo()
                    {
                        GroupId = 0,
                        IsOwnerGroup = true,
                        MaxPlayerSelection = 3,
                        MaxPlayerCount = 4,
                    },
                    new PlayerGroupInfo()
                    {
                        GroupId = 1,
                        MaxPlayerSelection = 4,
                        MaxPlayerCount = 4,
                    }
                };
        }

        #endregion

        #region IRoundSetupService

        /// <summary>
        /// The compete instance events associated to this round
        /// </summary>
        public CompetitionDetail SelectedCompetition { get; set; }

        /// <summary>
        /// Golf course selected
        /// </summary>
        public GolfCourse SelectedGolfCourse { get; set; }

        /// <summary>
        /// Marker selected
        /// </summary>
        public TeeMarker SelectedMarker { get; set; }

        /// <summary>
        /// Round type
        /// </summary>
        public RoundType RoundType { get; set; }

        /// <summary>
        /// Handicap Percentage selected
        /// </summary>
        public int HandicapPercentage { get; set; }

        /// <summary>
        /// Manual handicap
        /// used when the user
        /// does not have a linked handicap
        /// *HasLinkedHandicap*
        /// </summary>
        public decimal ManualHandicap { get; set; }

        /// <summary>Has linked handicap to the user's account</summary>
        public bool HasLinkedHandicap { get; set; }

        /// <summary>
        /// Guest golfers that are going to be inserted in a compete instance player round and -- optional --
        /// their respective competition group
        /// </summary>
        public IList<PlayerGroup> GuestGolfers { get; set; }

        /// <summary>
        /// Side game contests with binary values to be used on a scorecard standard mode.
        /// </summary>
        public IList<SideGameTemplateVariantSummary> SideGameTemplates { get; set; }

        /// <summary>The list of side game instance templates</summary>
        public IList<SideGameTemplateVariantItem> SideGameTemplateItems { get; set; }

        /// <summary>The list of side game challenges</summary>
        public IList<ChallengeConfigurationBase> SideGameChallenges { get; set; }


        /// <summary>
        /// Gets an integer value to ensure that any detailed round setup field has changed
        /// </summary>
        /// <returns>Integer token</returns>
        public virtual int GetRoundSetupToken()
        {
            // The token mixes the selections with the group members and side games, so callers can
            // compare two tokens to tell whether the setup changed. HashCode uses a per-process
            // seed, so tokens are only comparable within one run of the app.
            var combinedTokens = new HashCode();
            combinedTokens.Add(SelectedCompetition);
            combinedTokens.Add(SelectedGolfCourse);
            combinedTokens.Add(SelectedMarker);
            combinedTokens.Add(HandicapPercentage);

            //  Add groups confiuration identification
            int tmpHashCode;
            foreach (var group in GuestGolfers ?? Enumerable.Empty<PlayerGroup>())
            {
                // The members are joined in list order, so reordering golfers inside a group gives
                // a different token. Entries of other types, or with no profile or contact, all
                // hash as an empty string.
                tmpHashCode = HashCode.Combine(
                                    group.GroupId,
                                    string.Join(
                                            "|",
                                            group.Golfers
                                                .Select(x => x switch
                                                {
                                                    RecentSocialInteractionCustomerProfileEntry entry => entry.CustomerProfile?.CustomerId.ToString() ?? string.Empty,
                                                    RecentSocialInteractionOffPlatformContactProfileEntry item => item.OffPlatformContact?.OffPlatformContactId.ToString() ?? string.Empty,
                                                    _ => string.Empty,
                                                }
                                                )
                                    )
                                );
                combinedTokens.Add(tmpHashCode);
            }

            //  Add side game templates configuration identification
            int i = 0;
            // A null list makes the comparison lifted and false, so the loop is skipped without a
            // null check.
            for (; i < (SideGameTemplates?.Count); i++)
            {
                combinedTokens.Add(SideGameTemplates[i].SideGameTemplateVariantId);
            }

            i = 0;
            for (; i < (SideGameChallenges?.Count); i++)
            {
                // Challenges count by both variant id and title, so renaming a challenge changes
                // the token. SideGameTemplateItems is not part of the token.
                tmpHashCode = HashCode.Combine(SideGameChallenges[i].SideGameTemplateVariantId, SideGameChallenges[i].ChallengeTitle);
                combinedTokens.Add(tmpHashCode);
            }
            return combinedTokens.ToHashCode();
        }

        /// <summary>
        /// Throws an exception if the round setup is not valid
        /// </summary>
        /// <exception cref="RoundSetupException">Missing fields to start the round</exception>
        public virtual void ValidateRoundSetup()
        {
            if (!IsRoundSetupValid())
            {
                throw new RoundSetupException(RoundSetupError.InvalidRoundSetup);
            }
        }

        /// <summary>
        /// Resets the round setup specified route
        /// </summary>
        public virtual void ResetRoundSetup()
        {
            // ManualHandicap, HasLinkedHandicap, RoundType, SideGameTemplateItems and
            // SideGameChallenges keep their values after a reset.
            SelectedCompetition = null;
            SelectedGolfCourse = null;
            SelectedMarker = null;
            HandicapPercentage = 0;
            GuestGolfers = null;
            SideGameTemplates = null;
        }

        /// <summary>
        /// Checks whether the fields are valid to start the round
        /// </summary>
        /// <returns>True if the fields are valid</returns>
        protected virtual bool IsRoundSetupValid()
        {
            // Each missing or out-of-range choice adds one, but only zero versus non-zero matters.
            // Course and tee marker are required, and the handicap share must lie within 0 to 100
            // inclusive.
            var missingFields = 0;

            if (SelectedGolfCourse == null)
                missingFields++;

            if (SelectedMarker == null)
                missingFields++;

            if (HandicapPercentage < 0 || HandicapPercentage > 100)
                missingFields++;

            return missingFields == 0;
        }

        /// <summary>
        /// Checks for invalid groups
        /// </summary>
        /// <param name="groups">Optional specified groups to check</param>
        /// <returns>True if groups are valid</returns>
        /// <exception cref="RoundGroupSetupException">Any exception on internal tasks</exception>
        public virtual async Task<bool> ValidateGolfersGroupAsync(IList<PlayerGroup> groups = null)
        {
            // Set default
            groups ??= GuestGolfers;

            //  Evaluate
            var ownerGroup = PlayerGroupsInfo.FirstOrDefault(g => g.IsOwnerGroup);
            // Only groups other than the owner group whose golfers are all off-platform contacts
            // are checked; a group holding any registered customer profile needs no lookup. If no
            // owner group is configured, ownerGroup is null and this line throws.
            var specifiedGroups = groups?.Where(x => x.GroupId != ownerGroup.GroupId && x.Golfers?.Count > 0)
                                    .Where(x => x.Golfers.All(y => (y is RecentSocialInteractionOffPlatformContactProfileEntry)));

            IList<Task<PlayerGroupValidatorInfo>> validationTasks = new List<Task<PlayerGroupValidatorInfo>>();
            foreach (var group in specifiedGroups ?? Enumerable.Empty<PlayerGroup>())
            {
                validationTasks.Add(ValidatePlayerGroupTaskAsync(group));
            }

            if (validationTasks is not null && validationTasks.Count() > 0)
            {
                // All groups are looked up at once. Each task catches its own exceptions into
                // PlayerGroupValidatorInfo, so WhenAll does not fault on a failed lookup and every
                // group's outcome is collected.
                var executedTask = await Task.WhenAll(validationTasks);
                var tasksWithExceptions = executedTask?.Where(x => !x.IsValid);
                if (tasksWithExceptions is not null && tasksWithExceptions.Count() > 0)
                {
                    var validationErrorStrings = new List<string>();
                    foreach (var res in tasksWithExceptions)
                    {
                        if (res.Error is RoundGroupSetupException)
                        {
                            // Evaluate if inner group is throwing the exception
                            var validationGroup = PlayerGroupsInfo?.FirstOrDefault(x => x.GroupId == res.Group.GroupId);

                            // The message names the group from PlayerGroupsInfo by GroupId; a
                            // group id with no matching entry still adds a line, with an empty
                            // name.
                            validationErrorStrings.Add($"See: {validationGroup?.GroupName}");
                        }
                        else
                        {
                            // A failure other than a missing member, such as a failed profile
                            // request, is rethrown through the result as soon as it is reached,
                            // ahead of any missing-member message.
                            res.ThrowException();
                        }
                    }

                    var exceptionMessageWithResult = $"At least one user with a Compete account is required in each group.\n\n" +
                                                    $"{string.Join("\n", validationErrorStrings)}";

                    // Every group that lacks a member is reported in one exception, one "See:"
                    // line per group, instead of failing on the first.
                    throw new RoundGroupSetupException(RoundGroupSetupError.MissingInPlatformPlayerForGroup, exceptionMessageWithResult);
                }
            }

            return true;
        }

        /// <summary>
        /// Validates the selected golfers in separated groups task
        /// </summary>
        /// <param name="group">The player group golfers information to validate</param>
        protected virtual async Task<PlayerGroupValidatorInfo> ValidatePlayerGroupTaskAsync(PlayerGroup group)
        {
            var validatorInfo = new PlayerGroupValidatorInfo() { Group = group };
            try
            {
                // Evaluate
                var offPlatformGolfers = group.Golfers
                                            .Where(x => x is RecentSocialInteractionOffPlatformContactProfileEntry)
                                            .Select(x => x as RecentSocialInteractionOffPlatformContactProfileEntry);
                var golfersCount = group.Golfers.Count;
                // Only a group made up entirely of off-platform contacts needs a registered
                // member. Mixed groups pass without a lookup.
                if (offPlatformGolfers.Count() == golfersCount)
                {
                    // Contacts with a blank e-mail cannot be looked up. If every contact is blank,
                    // the group fails with MissingUser without calling the API.
                    offPlatformGolfers = offPlatformGolfers.Where(x => !string.IsNullOrWhiteSpace(x.OffPlatformContact.EmailAddress));
                    var emailSpecifiedCount = offPlatformGolfers.Count();
                    bool hasCustomerProfile = false;
                    if (emailSpecifiedCount > 0)
                    {
                        // One request carries every e-mail in the group.
                        var customerResult = await CustomerProfileApiService.GetCustomersProfileByEmailAsync(new GetCustomersByEmailRequest()
                        {
                            EmailAddresses = offPlatformGolfers.Select(x => x.OffPlatformContact.EmailAddress).ToList()
                        });

                        // Check
                        if (!customerResult.IsSuccess())
                        {
                            // An unsuccessful response becomes this group's error and is rethrown
                            // by the caller as-is, not reported as a missing member.
                            throw customerResult.TryGetResponseError();
                        }

                        // Verify
                        hasCustomerProfile = customerResult.Data.Any(x => x.Value != null);
                    }

                    // Evaluate
                    if (!hasCustomerProfile)
                    {
                        throw new RoundGroupSetupException(RoundGroupSetupError.MissingInPlatformPlayerForGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are captured rather than thrown so the caller can gather the results of
                // all groups.
                validatorInfo.Error = ex;
            }

            return validatorInfo;
        }

        #endregion
    }
}
