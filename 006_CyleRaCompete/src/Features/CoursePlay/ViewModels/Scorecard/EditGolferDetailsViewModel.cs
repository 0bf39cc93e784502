/*
 * Drives a sheet that shows and edits one golfer's details in a scored round. The sheet has a
 * landing page listing tee selection, handicap, group change and side-game buy-ins, and sub-pages
 * for editing the handicap, the tee and a guest's details. The constructor only stores the
 * scorecard and side games. Initialize shows the name and initials, then loads current-user and
 * linked-handicap state in the background and builds the view items for the current ViewState.
 * Page changes go through UpdateViewState, which rebuilds the item list and pushes it to the view
 * manager on the UI thread. Edits go to the scoring, outing, player round and challenge services,
 * and then the parent view is asked to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.Social.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class EditGolferDetailsViewModel : BaseViewModel
    {
        protected IEditGolferDetailsViewManager ViewManager { get; set; }
        public EditGolferDetailsViewState ViewState { get; protected set; }
        /// <summary>
        /// Each service property calls Locator.Get on every read and holds no reference of its own.
        /// </summary>
        protected IGolfCoursesService CoursesService => Locator.Get<IGolfCoursesService>();
        protected ISideGameChallengesService ChallengesService => Locator.Get<ISideGameChallengesService>();
        protected IPlayerRoundsService PlayerRoundsService => Locator.Get<IPlayerRoundsService>();
        protected ICustomerProfileService ProfileService => Locator.Get<ICustomerProfileService>();
        protected IGolfOutingsService OutingsService => Locator.Get<IGolfOutingsService>();
        protected IRoundScoringCache RoundScoringCache => Locator.Get<IRoundScoringCache>();
        public IRoundGameManager RoundGameManager => Locator.Get<IRoundGameManager>();
        public IRoundScoringService RoundScoringService => Locator.Get<IRoundScoringService>();
        public IBitmapPhotoRepository PhotoRepository => Locator.Get<IBitmapPhotoRepository>();

        /// <summary>
        /// Comparing the nullable result with true gives false when RoundGame or its PlayerRound is
        /// null.
        /// </summary>
        public bool IsUserRoundCaptain => RoundGameManager.RoundGame?.PlayerRound?.IsCaptain() == true;

        public bool IsGroupScoringRound => RoundGameManager.RoundGame?.IsGroupScoringRound == true;

        /// <summary>
        /// IsGuest and Editable are set once by the constructor. Editable decides whether the
        /// landing page rows can be used.
        /// </summary>
        protected bool IsGuest { get; set; }
        protected bool Editable { get; set; }

        public PlayerScorecard PlayerScorecard { get; set; }
        /// <summary>
        /// Reads through PlayerScorecard.PlayerRoundDetail. Replacing the detail on the scorecard,
        /// as the tee save and guest update do, changes what every later read of PlayerRound sees.
        /// </summary>
        protected PlayerRoundDetail PlayerRound => PlayerScorecard?.PlayerRoundDetail;
        protected IList<CasualPlaySideGameDetail> SideGames { get; set; }
        /// <summary>
        /// Holds the tee the user has picked but not yet saved, so the choice survives rebuilds of
        /// the tee page. Back resets it to the saved marker.
        /// </summary>
        protected TeeMarker SelectedMarker { get; set; }
        /// <summary>
        /// Loaded on the first visit to the tee page and reused after that, including by Back.
        /// </summary>
        protected GolfCourseDetail GolfCourse { get; set; }
        /// <summary>
        /// Caches the first entry built by GetRecentInteraction. Once it is set, that entry is
        /// returned whatever customer is passed.
        /// </summary>
        protected RecentSocialInteractionProfileEntryBase SocialEntry { get; set; }
        /// <summary>
        /// HandicapProvider, HasLinkedHandicap, Gender and LinkedHandicapEnabled are filled in by
        /// SetLinkedHandicapDataAsync during the initial load.
        /// </summary>
        public GPAProvider HandicapProvider { get; set; }
        public bool HasLinkedHandicap { get; set; }
        public TeeMarkerGender Gender { get; set; }
        protected bool IsCurrentUser { get; set; }
        protected bool IsRoundOwner { get; set; }
        public bool LinkedHandicapEnabled { get; set; }
        /// <summary>
        /// Falls back to 1 when the manager or round game is null. That keeps the change-group row
        /// hidden, because it needs more than one group.
        /// </summary>
        protected int TeeGroupCount => RoundGameManager?.RoundGame?.TeeGroups.Count ?? 1;
        public bool IsLinkedGolfer { get; set; }

        /// <summary>
        /// Only stores its arguments and makes no service calls. Initialize must be called to
        /// populate the view.
        /// </summary>
        public EditGolferDetailsViewModel(IEditGolferDetailsViewManager viewManager, bool isGuest, bool editable, PlayerScorecard scorecard, IList<CasualPlaySideGameDetail> sideGames) : base(viewManager)
        {
            ViewManager = viewManager;
            IsGuest = isGuest;
            Editable = editable;
            PlayerScorecard = scorecard;
            SideGames = sideGames;
        }

        /// <summary>
        /// Always starts on the landing page. The busy indicator turned on here is turned off by
        /// InitialUIUpdateAsync's finally block. The early return for a missing scorecard closes
        /// the view instead.
        /// </summary>
        public virtual void Initialize()
        {
            ViewManager.IsBusy(true);
            ViewState = EditGolferDetailsViewState.LandingPage;

            if (PlayerScorecard == null)
            {
                // A new empty exception is passed so the report carries the message.
                ReportingUtil.ReportException(new(), "Lost reference to player scorecard in EditGolferDetailsViewModel");
                RunOnUiThread(() => { ViewManager.Close(); });
                return;
            }

            // Each value falls back to an empty string, so the later empty check on the initials
            // also covers a missing round or display name.
            string initials = PlayerScorecard.PlayerRoundDetail?.PlayerDisplayName?.Initials() ?? string.Empty;
            string userName = PlayerScorecard.PlayerRoundDetail?.PlayerDisplayName ?? string.Empty;
            string profileImageUri = PlayerScorecard.Player?.PhotoUri ?? string.Empty;

            //Temporary workaround until player rounds returns customer name if user has filled that in. As it's not returned currently this overrides initials from display name.
            if (initials == string.Empty && PlayerRound?.CustomerProfiles?.Count == 1)
            {
                // GetUserNameFromProfile returns an empty string unless both name parts are
                // present, so the initials can still come out empty here.
                string name = GetUserNameFromProfile();
                initials = name.Initials();
                userName = name;
            }

            ViewManager.UpdateUserImageAndName(userName, initials, profileImageUri);
            // Starts the service loading on a thread-pool thread without awaiting it. The view
            // updates it makes go back to the UI thread through RunOnUiThread.
            Task.Run(async () => await InitialUIUpdateAsync());
        }

        /// <summary>
        /// Uses only the first customer profile. For example, FirstName "Ann" with a null LastName
        /// gives an empty string, not "Ann".
        /// </summary>
        protected virtual string GetUserNameFromProfile()
        {
            CustomerProfileMicroSummary profile = PlayerRound?.CustomerProfiles?.FirstOrDefault();

            string firstname = profile?.FirstName ?? string.Empty;
            string lastname = profile?.LastName ?? string.Empty;
            return (firstname != string.Empty && lastname != string.Empty) ? firstname + " " + lastname : string.Empty;
        }

        /// <summary>
        /// The linked-handicap lookup starts before the user profile is awaited, so the two
        /// overlap. The handicap task is awaited last so its exceptions also reach the catch.
        /// Errors are reported, handled and rethrown, so InitialUIUpdateAsync skips UpdateUIAsync
        /// but still clears the busy state.
        /// </summary>
        public virtual async Task UpdateCurrentUserInfoAsync()
        {
            try
            {
                var handicapTask = SetLinkedHandicapDataAsync();
                var currentUser = await Locator.Get<IAuthenticationService>().GetUserProfileAsync(false);
                // The current user's Guid is compared with the player's customer id as a string,
                // ignoring case, so casing differences still count as a match.
                IsCurrentUser = currentUser.Guid.Equals(PlayerRound.PlayerCustomerId.ToString(), StringComparison.OrdinalIgnoreCase);

                RoundGame roundGame = await Locator.Get<IRoundScoringService>().GetRoundGame(false);

                // IsRoundOwner later lets the round owner toggle side-game buy-ins even when the
                // sheet is not Editable.
                IsRoundOwner = currentUser.Guid.Equals(roundGame.GolfOutingRound!.CreatedBy!.CustomerId.ToString(), StringComparison.OrdinalIgnoreCase);

                await handicapTask;
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Error in: UpdateCurrentUserInfoAsync");
                HandleError(e);
                throw;
            }
        }

        /// <summary>
        /// Provider, access golfer and enabled flag are fetched at the same time. HasLinkedHandicap
        /// is true only for an access golfer whose status is Connected. Gender is written only in
        /// that connected case, so otherwise it keeps its previous value.
        /// </summary>
        public virtual async Task SetLinkedHandicapDataAsync()
        {
            var providerTask = LinkedHandicapUtil.GetFirstEnabledProviderAsync();
            var accessGolferTask = LinkedHandicapUtil.GetCustomerAccessGolferAsync();
            var enabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();

            await Task.WhenAll(providerTask, accessGolferTask, enabledTask);

            LinkedHandicapEnabled = enabledTask.Result;
            HandicapProvider = providerTask.Result;

            var accessGolfer = accessGolferTask.Result;

            if (accessGolfer is null || accessGolfer.AccessStatus != AccessStatus.Connected)
            {
                HasLinkedHandicap = false;
                return;
            }

            HasLinkedHandicap = true;

            // A missing golfer detail or gender falls back to Male.
            CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender golferGender = (await LinkedHandicapUtil.GetGolferDetailAsync(accessGolfer.GolferId))?.Gender ?? CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender.Male;
            // Male maps to Men. Every other gender value maps to Women.
            Gender = (golferGender == CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender.Male) ? TeeMarkerGender.Men : TeeMarkerGender.Women;
        }

        /// <summary>
        /// The finally block clears the busy indicator even when UpdateCurrentUserInfoAsync
        /// rethrows. The exception then ends the background task started in Initialize.
        /// </summary>
        protected virtual async Task InitialUIUpdateAsync()
        {
            try
            {
                await UpdateCurrentUserInfoAsync();
                await UpdateUIAsync();
            }
            finally
            {
                ViewManager.IsBusy(false);
            }
        }

        /// <summary>
        /// Builds the items for the current ViewState and fetches the handicap label at the same
        /// time. The back button shows on every page except the landing page. The edit-guest button
        /// shows only on the landing page, for a guest, when the sheet is Editable.
        /// </summary>
        protected virtual async Task UpdateUIAsync()
        {
            var viewItemTask = GetViewItemsAsync(ViewState);
            var handicapLabelTask = LinkedHandicapUtil.GetHandicapLabelAsync(true);

            await Task.WhenAll(viewItemTask, handicapLabelTask);

            string handicapLabel = handicapLabelTask.Result;
            var items = viewItemTask.Result;

            bool showBackBtn = ViewState != EditGolferDetailsViewState.LandingPage;
            bool showEditGuestBtn = ViewState == EditGolferDetailsViewState.LandingPage && IsGuest && Editable;
            string title;
            switch (ViewState)
            {
                case EditGolferDetailsViewState.EditHandicap:
                    // The title is "Edit " followed by whatever label LinkedHandicapUtil returns.
                    title = $"Edit {handicapLabel}";
                    break;
                case EditGolferDetailsViewState.TeeSelection:
                    title = TextResource.TeeSelection;
                    break;
                case EditGolferDetailsViewState.EditGuest:
                    title = string.Empty;
                    break;
                default:
                    //Temporary workaround until player rounds returns customer name if user has filled that in. As it's not returned currently this overrides profile with user provided name.
                    if (string.IsNullOrWhiteSpace(PlayerRound.PlayerDisplayName) && PlayerRound.CustomerProfiles.Count == 1)
                    {
                        // When both profile name parts are not set, this gives an empty title.
                        title = GetUserNameFromProfile();
                    }
                    else
                    {
                        title = PlayerRound.PlayerDisplayName ?? string.Empty;
                    }
                    break;
            }

            // The built items, title and button flags are handed to the view manager together on
            // the UI thread.
            RunOnUiThread(() => { ViewManager.UpdateUI(false, showBackBtn, items, title, showEditGuestBtn); });
        }

        /// <summary>
        /// Picks the item builder for the requested state. Any state without its own case,
        /// including LandingPage, falls through to the landing page builder.
        /// </summary>
        protected virtual async Task<List<ViewItem>> GetViewItemsAsync(EditGolferDetailsViewState viewState)
        {
            if (PlayerScorecard?.PlayerRoundDetail == null)
            {
                // Asks the view to close but does not return, so the switch below still runs.
                RunOnUiThread(() => { ViewManager.Close(); });
            }

            var items = new List<ViewItem>();

            switch (viewState)
            {
                case EditGolferDetailsViewState.EditHandicap:
                    GetHandicapViewItems(items);
                    break;
                case EditGolferDetailsViewState.TeeSelection:
                    await GetTeeSelectionViewItemsAsync(items);
                    break;
                case EditGolferDetailsViewState.EditGuest:
                    GetEditGolferDetailsViewItems(items);
                    break;
                default:
                    await GetLandingPageViewItemsAsync(items);
                    break;
            }

            return items;
        }

        /// <summary>
        /// The guest form is prefilled from the current round. Submitting calls UpdateGolfer and
        /// cancelling calls Back.
        /// </summary>
        protected virtual void GetEditGolferDetailsViewItems(List<ViewItem> items)
        {
            items.Add(new EditGolferItem(
                PlayerRound.FirstName, PlayerRound.LastName, PlayerRound.PlayerEmailAddress, PlayerRound.PlayerGender,
                UpdateGolfer, Back
            ));
        }

        /// <summary>
        /// Adds landing page rows in this order: tee selection, handicap (handicap scoring only),
        /// change group, and one buy-in row per qualifying side game. A failure is reported and
        /// handled, and rows added before it stay in the list.
        /// </summary>
        protected virtual async Task GetLandingPageViewItemsAsync(List<ViewItem> items)
        {
            try
            {
                //Get main player customer profile and check if golfer has or is linked to GPA
                if (PlayerRound?.PlayerCustomerId != null)
                {
                    var mainProfile = await ProfileService.GetCustomerProfileAsync(PlayerRound.PlayerCustomerId.Value.ToString());
                    // Only ever sets IsLinkedGolfer to true. Nothing in this method sets it back
                    // to false.
                    if (LinkedHandicapEnabled && mainProfile?.PrimaryHandicap?.HandicapProviderId == 3)
                    {
                        IsLinkedGolfer = true;
                    }
                }

                //TEE SELECTION   
                var model = new EditGolferSubMenuItem(Editable, TextResource.TeeSelection, await GetTeeSelectionStringAsync(), () =>
                {
                    UpdateViewState(EditGolferDetailsViewState.TeeSelection);
                });
                items.Add(model);

                //CHANGE HANDICAP
                if (PlayerScorecard.PlayerRoundDetail.IsHandicapScoring())
                {
                    // Here true means the handicap row is locked. It is set when linked handicaps
                    // are enabled and the player's primary handicap provider id is 3, and is
                    // passed below as Editable && !editable.
                    bool editable = false;
                    if (PlayerRound?.PlayerCustomerId != null)
                    {
                        var profile = await ProfileService.GetCustomerProfileAsync(PlayerRound.PlayerCustomerId.Value.ToString());
                        if (LinkedHandicapEnabled && profile?.PrimaryHandicap?.HandicapProviderId == 3)
                        {
                            editable = true;
                        }
                    }

                    string label = await LinkedHandicapUtil.GetHandicapLabelAsync(false);
                    // The subtitle is built by GetHandicapString with the view model's
                    // LinkedHandicapEnabled flag.
                    items.Add(new EditGolferSubMenuItem(Editable && !editable, label, GetHandicapString(LinkedHandicapEnabled), () =>
                    {
                        UpdateViewState(EditGolferDetailsViewState.EditHandicap);
                    }));
                }

                //CHANGE GROUP
                bool canChangeGroup = !(PlayerRound?.ThruHole >= 9) && PlayerRound?.IsCaptain() == false;
                if (TeeGroupCount > 1 && canChangeGroup)
                {
                    // The interaction is worked out once, when the row is built, and captured by
                    // the tap handler.
                    RecentSocialInteractionProfileEntryBase recentInteraction = GetRecentInteraction(PlayerRound?.GetMainCustomerProfile(), PlayerRound);
                    ViewItem changeGroupItem = new EditGolferSubMenuItem(true, TextResource.ChangeGroup, "", () =>
                    {
                        // Always opens with group id 0 and does not await the call.
                        _ = OpenChangeGroupAsync(0, recentInteraction);
                    });
                    items.Add(changeGroupItem);
                }

                //SIDE GAMES
                if (SideGames != null && SideGames.Count >= 1)
                {
                    foreach (var sg in SideGames)
                    {
                        if (sg?.ChallengeResults?.Count >= 1)
                        {
                            Challenge challenge = sg?.ChallengeResults?.FirstOrDefault()?.Challenge;
                            if (challenge != null)
                            {
                                string totalBuyInAmount = challenge?.TotalBuyInAmount.GetStringValue();
                                if (!string.IsNullOrWhiteSpace(totalBuyInAmount))
                                {
                                    string iconUrl = sg.GetIconUrl();

                                    /* Determine current PlayerRound Challenge buy-in status */
                                    List<ChallengeStake> stakes = new();
                                    // Searches the stakes for this player's outing player id. The
                                    // inner break ends the search of one stake's players. The
                                    // outer loop stops at the first stake where the found status
                                    // is not NotJoined. For example, with stake A not listing the
                                    // player and stake B listing them as Accepted, status ends as
                                    // Accepted. A null outing player id on the round never
                                    // matches.
                                    ChallengeStakePlayerStatus status = ChallengeStakePlayerStatus.NotJoined;

                                    if (challenge?.Stakes != null)
                                    {
                                        foreach (ChallengeStake stake in challenge.Stakes)
                                        {
                                            if (stake != null)
                                            {
                                                if (stake.Players != null)
                                                {
                                                    foreach (ChallengeStakePlayer playerStake in stake.Players)
                                                    {
                                                        if (playerStake != null && playerStake.GolfOutingPlayerId == PlayerRound?.GolfOutingInfo?.GolfOutingPlayerId)
                                                        {
                                                            stakes.Add(stake);
                                                            status = playerStake.ChallengeStakePlayerStatus;
                                                            break;
                                                        }
                                                    }
                                                }

                                                if (status != ChallengeStakePlayerStatus.NotJoined)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Only Accepted shows the toggle as on. Every other status
                                    // shows it as off.
                                    bool isAccepted = (status == ChallengeStakePlayerStatus.Accepted);

                                    // The view item supplies the toggle state and a completion
                                    // callback. The challenge for this row is captured here.
                                    Action<bool, Action> updateAction = (bool toggleState, Action onCompletedAction) =>
                                    {
                                        _ = UpdateBuyInAsync(toggleState, onCompletedAction, challenge);
                                    };

                                    // The row can be toggled when the sheet is Editable or the
                                    // current user created the round.
                                    ViewItem buyInItem = new ChallengeOptInViewItem(sg.SideGameTemplateName, totalBuyInAmount, iconUrl, isAccepted, updateAction, Editable || IsRoundOwner);
                                    items.Add(buyInItem);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Error in: GetLandingPageViewItemsAsync");
                HandleError(e);
            }
        }

        /// <summary>
        /// Builds the golfer item first and stops silently if that fails. Tee groups are then
        /// reloaded so the change-group view opens with the groups the service currently returns.
        /// </summary>
        public virtual async Task OpenChangeGroupAsync(long groupId, RecentSocialInteractionProfileEntryBase golferProfile)
        {
            var golferItem = await GetGolferItem(groupId, golferProfile);

            if (golferItem == null)
            {
                return;
            }

            await RefreshChangeGroup();
            RunOnUiThread(() => { ViewManager.OpenChangeGroup(groupId, RoundGameManager?.RoundGame?.TeeGroups, golferProfile, golferItem); });
        }

        /// <summary>
        /// Requires a loaded round game with outing and round ids. The fresh tee groups are written
        /// onto that object and then saved through UpdateCachedRoundGame.
        /// </summary>
        public async Task RefreshChangeGroup()
        {
            var currentRoundGame = RoundGameManager?.RoundGame;
            currentRoundGame.TeeGroups = await OutingsService.GetTeeGroups(currentRoundGame.GolfOuting.GolfOutingId, currentRoundGame.GolfOutingRound.GolfOutingRoundId);
            await RoundScoringService.UpdateCachedRoundGame(currentRoundGame);
        }

        /// <summary>
        /// Checks that the round game has player rounds but then uses this view's own PlayerRound
        /// rather than searching that list. The group id and profile are used only in the failure
        /// report.
        /// </summary>
        private async Task<RoundGolferItem> GetGolferItem(long groupId, RecentSocialInteractionProfileEntryBase golferProfile)
        {
            var playerRounds = RoundGameManager?.RoundGame?.GolfOutingRound?.PlayerRounds;

            if (playerRounds == null || playerRounds.Count == 0)
            {
                Console.WriteLine("Failed to get player rounds when adjusting tee selection");
                return null;
            }

            var playerRound = PlayerRound;
            if (playerRound == null)
            {
                ReportingUtil.ReportException(null, $"Failed to find matching player when adjusting tee selection " +
                    $" roundID = {RoundGameManager?.RoundGame?.GolfOutingRound?.GolfOutingRoundId}  groupID = {groupId} Golfer Name = {RecentSocialInteractionProfileEntryBaseUtil.GetName(golferProfile)}");
                return null;
            }

            return await GetGolferItemAsync(playerRound, false);
        }

        /// <summary>
        /// Builds the golfer item for the change-group view. CanRemove is true when this is the
        /// default player or the current user is captain, the target is not captain, and the round
        /// uses group scoring. For example, a captain viewing a non-captain in a group scoring
        /// round gets true. A missing course id is fetched as 0. The marker is matched by exact
        /// name from MarkerName.
        /// </summary>
        public async Task<RoundGolferItem> GetGolferItemAsync(PlayerRoundDetail playerRound, bool isDefaultPlayer = false)
        {
            CustomerBase playerProfile = playerRound?.GetMainCustomerProfile();
            string photoUrl = PhotoRepository.GetPhotoWebUrl(playerProfile?.AvatarUri);
            bool isCaptain = playerRound?.IsCaptain() == true;
            bool isCaptainOptionActive = (isDefaultPlayer || IsUserRoundCaptain) && !isCaptain && IsGroupScoringRound;

            var courseDetails = await CoursesService.GetGolfCourseDetailAsync(playerRound?.GolfCourseId ?? 0);
            var markerName = playerRound?.MarkerName;
            var marker = courseDetails?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, markerName));

            bool linkedHandicapEnabled = false;
            if (playerRound?.PlayerCustomerId != null)
            {
                var profile = await ProfileService.GetCustomerProfileAsync(playerRound.PlayerCustomerId.Value.ToString());

                // HasLinkedHandicap reflects only the profile's provider id of 3 and ignores the
                // enabled flag. LinkedHandicapEnabled below copies the view model's own flag.
                if (profile?.PrimaryHandicap?.HandicapProviderId == 3)
                {
                    linkedHandicapEnabled = true;
                }
            }

            return new RoundGolferItem()
            {
                Data = GetRecentInteraction(playerProfile, playerRound),
                PlayerRound = playerRound,
                GolfCourse = courseDetails,
                TeeMarker = marker,
                UserPhotoUrl = photoUrl,
                IsCaptain = isCaptain,
                CanRemove = isCaptainOptionActive,
                HasLinkedHandicap = linkedHandicapEnabled,
                LinkedHandicapEnabled = LinkedHandicapEnabled
            };
        }

        /// <summary>
        /// Returns the cached SocialEntry whatever arguments are passed. A customer profile is
        /// turned into a profile entry carrying this round's raw handicap. A guest becomes an
        /// off-platform contact entry, which is cached and returned only when the outing's player
        /// list is loaded. Any other customer type, or a guest without that list, gives null.
        /// </summary>
        public virtual RecentSocialInteractionProfileEntryBase? GetRecentInteraction(CustomerBase? customer, PlayerRoundDetail playerRound)
        {
            if (SocialEntry != null)
            {
                return SocialEntry;
            }

            //If the playerRound is cached, then the Customer Type can't be inferred from the playerRound. Important so Guests do not get allocated a CustomerProfileEntry.
            if (customer is CustomerProfileMicroSummary)
            {
                CustomerProfileSummary customerProfile = ((CustomerProfileMicroSummary)customer).ToCustomerProfileSummary();
                // Replaces any handicap from the conversion with a new one holding this round's
                // raw handicap.
                customerProfile.PrimaryHandicap = new CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap.CustomerHandicap();
                customerProfile.PrimaryHandicap.HandicapValue = playerRound.PlayerRawHandicap;
                SocialEntry = new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = customerProfile };

                return SocialEntry;
            }
            else if (customer is GuestProfileSummary)
            {
                var offPlatformContact = ((GuestProfileSummary)customer).ToOffPlatformContact();
                offPlatformContact.Handicap = (decimal)playerRound.PlayerRawHandicap;
                var offPlatformEntry = new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = offPlatformContact };

                if (RoundGameManager?.RoundGame?.GolfOuting?.PlayerListPaginated?.Items != null)
                {
                    // Takes the first outing player that CompareOffPlatformContactToOutingPlayer
                    // matches, either by id or by name and email.
                    var outingPlayer = RoundGameManager.RoundGame.GolfOuting.PlayerListPaginated.Items.FirstOrDefault(player => CompareOffPlatformContactToOutingPlayer(player, offPlatformEntry.OffPlatformContact));

                    if (outingPlayer != null)
                    {
                        //Inject off platform id from once we get the outing back from the game manager.
                        offPlatformEntry.OffPlatformContact.OffPlatformContactId = outingPlayer.OffPlatformContactId ?? 0;
                    }

                    SocialEntry = offPlatformEntry;
                    return SocialEntry;
                }
            }
            //MyFriendsEntry is not included here as at the time of adding feature all off platform contacts will have been added prior to going provisional
            return null;
        }

        /// <summary>
        /// A non-zero, non-null id that matches decides the result at once. Otherwise the given
        /// name, family name and email must each match with case-sensitive Equals, where a blank
        /// value on the outing player matches only a blank value on the contact. For example, "Sam"
        /// with blank family name and email matches a contact "Sam" with null last name and email.
        /// </summary>
        protected virtual bool CompareOffPlatformContactToOutingPlayer(GolfOutingPlayer player, OffPlatformContact offPlatformContact)
        {
            if (player.OffPlatformContactId != 0 && player.OffPlatformContactId != null && player.OffPlatformContactId == offPlatformContact.OffPlatformContactId)
                return true;

            if ((string.IsNullOrWhiteSpace(player.GivenName) ? string.IsNullOrWhiteSpace(offPlatformContact.FirstName) : player.GivenName.Equals(offPlatformContact.FirstName)) &&
            (string.IsNullOrWhiteSpace(player.FamilyName) ? string.IsNullOrWhiteSpace(offPlatformContact.LastName) : player.FamilyName.Equals(offPlatformContact.LastName)))
            {
                return string.IsNullOrWhiteSpace(player.EmailAddress) ? string.IsNullOrWhiteSpace(offPlatformContact.EmailAddress) : player.EmailAddress.Equals(offPlatformContact.EmailAddress);
            }

            return false;
        }

        /// <summary>
        /// Without an outing player id it returns before any request and never calls the completion
        /// callback. Joining sends an accept and only reports failures, then continues to the
        /// refresh. Leaving with a missing challenge or service refreshes the parent and returns
        /// without the callback. A failed leave resets loading, refreshes the parent and runs the
        /// callback without scheduling a round refresh.
        /// </summary>
        protected virtual async Task UpdateBuyInAsync(bool toggleState, Action onCompletedAction, Challenge challenge)
        {
            int golfOutingPlayerId = PlayerRound?.GolfOutingInfo?.GolfOutingPlayerId ?? 0;
            if (golfOutingPlayerId == 0)
            {
                return;
            }

            if (toggleState == true) //Join
            {
                IsLoading = true;
                try
                {
                    await ChallengesService.AcceptSideGameChallengeStakesAsync(challenge, golfOutingPlayerId);
                }
                catch (Exception e)
                {
                    ReportingUtil.ReportException(e, "Exception accepting Side Game buy in from EditGolferDetails");
                }
            }
            else
            {
                if (challenge == null || ChallengesService == null)
                {
                    Console.WriteLine("Null value when updating challenge buy in");
                    ViewManager.RefreshParentView();
                    return;
                }

                IsLoading = true;
                try
                {
                    await ChallengesService.DeleteSideGameChallengeBuyInAsync(challenge.ChallengeId, golfOutingPlayerId);
                }
                catch (Exception e)
                {
                    ReportingUtil.ReportException(e, "Exception rejecting Side Game buy in from EditGolferDetails");
                    IsLoading = false;
                    ViewManager.RefreshParentView();
                    // The row's completion callback always runs on the UI thread.
                    ThreadingUtil.RunOnUiThread(ViewManager, onCompletedAction);
                    return;
                }
            }

            try
            {
                // Both a join and a successful leave reach this point. A failed refresh is only
                // reported, and the loading reset, parent refresh and callback below still run.
                await Locator.Get<IRoundScoringService>().ScheduleRoundGameRefreshAsync(true);
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Exception triggering RoundGame refresh from EditGolferDetails");
            }

            IsLoading = false;
            ViewManager.RefreshParentView();
            ThreadingUtil.RunOnUiThread(ViewManager, onCompletedAction);
        }

        /// <summary>
        /// Passes the raw handicap, the playing handicap (0 when null), SetHandicap as the save
        /// callback and the round's gender converted with ToGender.
        /// </summary>
        protected virtual void GetHandicapViewItems(List<ViewItem> items)
        {
            items.Add(new HandicapViewItem(PlayerRound.PlayerRawHandicap, PlayerRound.PlayingHandicap ?? 0, SetHandicap, PlayerRound.PlayerGender.ToGender()));
        }

        /// <summary>
        /// The course is fetched only when GolfCourse is still null. SelectedMarker starts as the
        /// player's saved marker only when nothing has been picked, so a choice survives the
        /// rebuilds started by OnTeeMarkerSelected. Only the first group returned by
        /// BuildUpdateGolferItems is shown, followed by a save button.
        /// </summary>
        protected virtual async Task GetTeeSelectionViewItemsAsync(List<ViewItem> items)
        {
            try
            {
                if (GolfCourse == null)
                {
                    var courseId = PlayerRound?.GolfCourseId ?? 0;
                    GolfCourse = await CoursesService.GetGolfCourseDetailAsync(courseId);
                }

                var markerName = PlayerRound?.TeeMarkerInfo?.TeeMarker;
                var marker = GolfCourse?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, markerName));
                if (SelectedMarker == null)
                {
                    SelectedMarker = marker;
                }

                var playerItem = new RoundGolferItem { PlayerRound = PlayerRound, GolfCourse = GolfCourse, TeeMarker = marker };
                // Female maps to Women. Every other gender value maps to Men.
                var gender = (playerItem?.PlayerRound?.PlayerGender == CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Female) ? TeeMarkerGender.Women : TeeMarkerGender.Men;
                var group = RoundUpdateGolferViewModel.BuildUpdateGolferItems(playerItem, SelectedMarker, OnTeeMarkerSelected, HandicapProvider, gender, LinkedHandicapEnabled).FirstOrDefault();
                items.AddRange(group.Items);

                // Save button
                var saveButton = new TeeSelectionSaveViewItem(OnSaveTeeMarkerChange);
                items.Add(saveButton);
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Error in: GetTeeSelectionViewItemsAsync");
                HandleError(e);
            }
        }

        /// <summary>
        /// Compares object references, so only a different marker instance triggers a rebuild.
        /// </summary>
        public void OnTeeMarkerSelected(TeeMarker teeMarker)
        {
            if (teeMarker != SelectedMarker)
            {
                SelectedMarker = teeMarker;
                _ = UpdateUIAsync();
            }
        }

        public virtual void OnSaveTeeMarkerChange()
        {
            _ = OnSaveTeeMarkerChangeAsync();
        }

        /// <summary>
        /// No selection, or a selection with the same name as the saved marker, just returns to the
        /// landing page without a request. Otherwise the round's update request is sent with the
        /// new marker name and the competition id. The round detail is then fetched again and put
        /// on the scorecard so PlayerRound shows the saved tee. On failure the sheet stays on the
        /// tee page.
        /// </summary>
        public async Task OnSaveTeeMarkerChangeAsync()
        {
            if (SelectedMarker == null || (SelectedMarker.Name.Equals(PlayerRound?.TeeMarkerInfo?.TeeMarker)))
            {
                Back();
                return;
            }

            try
            {
                IsLoading = true;

                var currentRoundGame = Locator.Get<IRoundGameManager>()?.RoundGame;
                var request = PlayerRound?.CreateUpdateRoundRequest();
                if (request != null)
                {
                    request.TeeMarker = SelectedMarker?.Name;
                }

                var editRequest = new UpdatePlayerRound()
                {
                    PlayerRoundId = PlayerRound?.PlayerRoundId ?? 0,
                    CompetitionId = currentRoundGame?.Competition?.CompetitionId,
                    Request = request
                };
                await Locator.Get<IRoundScoringService>().UpdatePlayerRound(editRequest);

                /* Refetch score card */
                PlayerRoundDetail playerRound = await PlayerRoundsService.GetPlayerRoundDetailAsync(PlayerRound?.PlayerRoundId ?? 0);
                if (playerRound != null)
                {
                    // If the refetch returns null, the scorecard keeps the older detail, which
                    // still names the previous tee marker.
                    PlayerScorecard.PlayerRoundDetail = playerRound;
                }

                IsLoading = false;

                ViewManager.RefreshParentView();

                Back();
            }
            catch (Exception e)
            {
                IsLoading = false;
                HandleError(e);
                ReportingUtil.ReportException(e, "Exception when applying tee marker change in EditGolferDetailsViewModel");
            }
        }

        public virtual void UpdateViewState(EditGolferDetailsViewState newState)
        {
            Console.WriteLine($"Updating golfer details bottom sheet to new state {newState}");
            ViewState = newState;
            _ = UpdateUIAsync();
        }

        /// <summary>
        /// Leaving the tee page resets SelectedMarker to the saved marker, which drops an unsaved
        /// choice. Every state returns to the landing page.
        /// </summary>
        public virtual void Back()
        {
            if (ViewState == EditGolferDetailsViewState.TeeSelection)
            {
                var markerName = PlayerRound?.TeeMarkerInfo?.TeeMarker;
                var marker = GolfCourse?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, markerName));
                SelectedMarker = marker;
            }

            UpdateViewState(EditGolferDetailsViewState.LandingPage);
        }

        /// <summary>
        /// Gives an empty string when the round has no course or the course fetch returns null, and
        /// "-" when no marker has the saved name. For example, a marker "Blue" measuring 6200 yards
        /// gives "Blue (6200 yds)". The yardage uses Male for male players and Female for every
        /// other gender.
        /// </summary>
        protected virtual async Task<string> GetTeeSelectionStringAsync()
        {
            if (PlayerRound?.GolfCourse == null)
            {
                return string.Empty;
            }

            var markerName = PlayerRound?.TeeMarkerInfo?.TeeMarker ?? string.Empty;
            var courseDetails = await CoursesService.GetGolfCourseDetailAsync(PlayerRound.GolfCourse.CourseId);

            if (courseDetails == null)
            {
                ReportingUtil.ReportException(new(), $"Failed to fetch courseDetails, courseID = {PlayerRound.GolfCourse.CourseId}");
                return string.Empty;
            }

            var marker = courseDetails?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, markerName));
            var gender = PlayerRound?.PlayerGender == CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Male ? CyleRa.Mobile.Models.Enumerations.Gender.Male : CyleRa.Mobile.Models.Enumerations.Gender.Female;

            return marker != null ? $"{marker.Name} ({marker.GetTotalDistanceYards(gender)} yds)" : "-";
        }

        /// <summary>
        /// The display text is used when it contains a decimal point. Otherwise the raw value is
        /// formatted with one decimal place. Every '-' is then turned into '+'. For example, raw
        /// -2.5 with playing -3 and no linked handicap gives "+2.5 (HCP +3)". The cast drops any
        /// fractional part of the playing handicap.
        /// </summary>
        protected virtual string GetHandicapString(bool linkedHandicapEnabled)
        {
            //Format = <raw handicap val> (<handicap label> <playing handicap value>) e.g. +17.9 (CH 17)
            //Need custom formatting as probably not worth making a custom android widget layout for it
            string rawHands = (PlayerRound?.PlayerRawHandicapDisplay?.Contains('.') == true) ? PlayerRound?.PlayerRawHandicapDisplay ?? "-" : PlayerRound?.PlayerRawHandicap.ToString("F1") ?? "-";
            string handLabel = linkedHandicapEnabled ? "CH" : "HCP";

            return $"{rawHands} ({handLabel} {(int)(PlayerRound?.PlayingHandicap ?? 0)})".Replace('-', '+');
        }

        public virtual void SetHandicap(float newHandicap)
        {
            _ = SetHandicapAsync(newHandicap);
        }

        /// <summary>
        /// A missing round or an unchanged value returns to the landing page without a request. A
        /// failed update is only reported. Both paths after the request return to the landing page
        /// and refresh the parent.
        /// </summary>
        public virtual async Task SetHandicapAsync(float newHandicap)
        {
            if (PlayerRound == null || PlayerRound?.PlayerRoundId == null || newHandicap == PlayerRound?.PlayerRawHandicap)
            {
                Back();
                return;
            }

            EditPlayerRoundRequest request = new() { PlayerHandicap = newHandicap };
            IsLoading = true;

            try
            {
                var updatedRound = await PlayerRoundsService.UpdatePlayerRoundAsync(PlayerRound.PlayerRoundId, request);
                // The round refresh is scheduled before the new values are copied onto the local
                // round below.
                await Locator.Get<IRoundScoringService>().ScheduleRoundGameRefreshAsync(true);

                //Update Round object or will get overwritten by stale data
                if (updatedRound != null)
                {
                    PlayerRound.PlayerRawHandicap = updatedRound.PlayerRawHandicap;
                    PlayerRound.PlayerRawHandicapDisplay = updatedRound.PlayerRawHandicapDisplay;
                    PlayerRound.PlayingHandicap = updatedRound.PlayingHandicap;
                }
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, $"Updating Handicap from EditGolferDetails");
            }

            UpdateViewState(EditGolferDetailsViewState.LandingPage);
            ViewManager.RefreshParentView();
        }

        /// <summary>
        /// Runs the lookup on a thread-pool thread without awaiting it.
        /// </summary>
        public virtual void ShowPublicProfile()
        {
            _ = Task.Run(() => ShowPublicProfileAsync());
        }

        /// <summary>
        /// Opens a profile only for non-guests with a customer id and a profile id returned by the
        /// profile service. Loading is reset after the try and catch in both the success and error
        /// cases.
        /// </summary>
        protected virtual async Task ShowPublicProfileAsync()
        {
            try
            {
                IsLoading = true;

                if (!IsGuest && PlayerRound?.PlayerCustomerId != null)
                {
                    var profile = await ProfileService.GetCustomerProfileAsync(PlayerRound.PlayerCustomerId.Value.ToString());
                    int? profileId = profile?.ProfileId;
                    if (profileId != null)
                    {
                        RunOnUiThread(() => { ViewManager.ShowPublicProfile((int)profileId); });
                    }
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            IsLoading = false;
        }

        /// <summary>
        /// With no round it returns to the landing page at once. Otherwise the outing player's
        /// name, email and gender are updated first, then the player round's email. The returned
        /// round replaces the scorecard detail, a round refresh is scheduled, and the header name
        /// and initials are taken from the returned outing player. Missing outing or player ids
        /// return without a request.
        /// </summary>
        public virtual void UpdateGolfer(string firstName, string lastName, string emailAddress, CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender gender)
        {
            if (PlayerRound == null)
            {
                Back();
                return;
            }

            var request = new EditGolfOutingPlayerRequest
            {
                EmailAddress = emailAddress,
                GivenName = firstName,
                FamilyName = lastName,
                Gender = gender
            };

            var outingID = PlayerRound.GolfOutingId ?? 0;
            Task.Run(async () =>
            {
                IsLoading = true;
                var golfOutingPlayerId = PlayerRound.GolfOutingInfo?.GolfOutingPlayerId ?? 0;
                if (outingID == 0 || golfOutingPlayerId == 0)
                {
                    Back();
                    return;
                }

                //Update Golfer request is used for profile guests. Player round request is used for normal customer and non-profile case.
                GolfOutingPlayer player = await OutingsService?.UpdateGolfer(outingID, golfOutingPlayerId, request);
                var playerRoundRequest = new EditPlayerRoundRequest { PlayerEmailAddress = emailAddress };
                Services.GraphApi.Models.PlayerRound playerRound = await PlayerRoundsService.UpdatePlayerRoundAsync(PlayerRound.PlayerRoundId, playerRoundRequest);

                if (playerRound != null && PlayerScorecard != null)
                {
                    PlayerScorecard.PlayerRoundDetail = playerRound;
                }

                await Locator.Get<IRoundScoringService>().ScheduleRoundGameRefreshAsync(true);

                if (player != null)
                {
                    var name = player.GivenName + " " + player.FamilyName;
                    var initials = name.Initials() ?? string.Empty;
                    var profileImageUri = PlayerScorecard.Player?.PhotoUri ?? string.Empty;

                    ThreadingUtil.RunOnUiThread(ViewManager, () => { ViewManager.UpdateUserImageAndName(name, initials, profileImageUri); });
                }

                IsLoading = false;

                ViewManager.RefreshParentView();
                Back();
            }).ContinueWith(t =>
            {
                var e = t.Exception.GetBaseException();
                ReportingUtil.ReportException(e, "Exception when updating guest details in EditGolferDetailsViewModel");
                IsLoading = false;
                HandleError(e);
                ViewManager.RefreshParentView();
                Back();
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// The caller must pass a scorecard with a non-null round detail, because the request is
        /// built before the try. The current email is copied onto the request. A failed update is
        /// reported and not rethrown.
        /// </summary>
        public static async Task UpdateGuestPlayerRoundAsync(PlayerScorecard scorecard)
        {
            var playerRequest = scorecard.PlayerRoundDetail.CreateUpdateRoundRequest();
            playerRequest.PlayerEmailAddress = scorecard.PlayerRoundDetail.PlayerEmailAddress;
            var playerRoundId = scorecard.PlayerRoundDetail.PlayerRoundId;
            try
            {
                await Locator.Get<IPlayerRoundsService>()?.UpdatePlayerRoundAsync(playerRoundId, playerRequest);
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Exception when updating guest email");
            }
        }
    }
}
