/*
 * Loads one competition and turns it into the rows, status-bar buttons and primary action of a
 * competition details screen, then runs the user's actions on it: join, leave, cancel, share,
 * invite, book a tee time, start a round. Load starts LoadAsync on a background task. LoadAsync
 * fetches the competition and, for a signed-in user, their profiles and permitted actions. It then
 * calls BuildCompetitionDetailsItems and BuildPrimaryCompetitionButton and hands both to the view
 * manager on the UI thread. Actions that change the competition call Load again when they succeed,
 * so the screen is rebuilt from fresh data. The flags isBackFromLoginOnJoin and
 * isBackFromEditProfile carry intent across navigation, and the next LoadAsync consumes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Social.Model;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Screen logic for competition details. Every ViewManager call that touches the UI goes
    /// through RunOnUiThread, because most work here runs on thread-pool tasks started with
    /// Task.Run.
    /// </summary>
    public class CompetitionDetailsViewModel : BaseViewModel
    {
        protected ICompetitionDetailsViewManager ViewManager { get; set; }
        protected IAuthenticationService AuthenticationService { get; set; }
        protected ISocialProfileService SocialProfileService { get; set; }
        protected IBitmapPhotoRepository PhotoRepository { get; set; }
        protected ICompetitionEntriesService EntriesService { get; set; }
        protected ICompetitionInvitesService InvitesService { get; set; }
        protected ICompetitionDetailsService CompetitionsService { get; set; }
        /// <summary>
        /// Filled by LoadAsync. The null-conditional shortcuts below return null until the first
        /// load completes.
        /// </summary>
        public CompetitionMetadata CompetitionDetails { get; protected set; }
        /// <summary>
        /// Flags computed in LoadAsync. BuildCompetitionDetailsItems and
        /// BuildPrimaryCompetitionButton test them with HasFlag to decide which buttons are active.
        /// </summary>
        public CompetitionAction PermittedUserActions { get; protected set; }
        public CompetitionDetail? Competition => CompetitionDetails?.Competition;
        public CompetitionDivisionSummary? Division => CompetitionDetails?.Division;
        public CompetitionDivisionEntry? UserEntry => CompetitionDetails?.CurrentUserEntry;
        public GolfCourse? GolfCourse => CompetitionDetails?.GolfCourse;
        protected readonly string defaulCourseImage = CompetitionUtil.DefaulCourseImage;

        /// <summary>
        /// The time format uses the literal "##" as a placeholder and swaps it for "at" afterwards,
        /// because the "t" in "at" would be read as the AM/PM specifier inside a date format
        /// string. An end time of 5 PM renders as "&lt;month&gt; &lt;day&gt; at 5 PM".
        /// </summary>
        public String JoinConfirmationEndDateFormat => $"{Competition.GetEndTime():MMM d ## h tt}".Replace("##", "at");
        public string JoinConfirmationMessage => $"You are registered for {Competition.Title}. Be sure to complete your round by {JoinConfirmationEndDateFormat}.";
        /// <summary>
        /// True, which hides course booking, when there is no course, the facility id is null or 0,
        /// the course is not compete-enabled, or IsCourseOpen is false. Only an explicit false on
        /// IsCourseOpen hides booking; the other conditions are checked through the property
        /// pattern.
        /// </summary>
        public bool JoinConfirmationHideBookCourse => GolfCourse is not { CyleRaFacilityId: not null and not 0, IsCompeteEnabled: true } || GolfCourse.IsCourseOpen == false;

        /// <summary>
        /// Join sheet rows built in LoadAsync for signed-in users only. They are reused by the join
        /// flow and by VerifyJoinCompetitionCode, so they stay null if the user was never
        /// authenticated during a load.
        /// </summary>
        protected List<BaseJoinCompItem> joinCompItems;
        /// <summary>
        /// Set when a join attempt sent the user to log in. The next LoadAsync clears it and
        /// resumes the join if the user is now signed in and has no entry.
        /// </summary>
        protected bool isBackFromLoginOnJoin;
        /// <summary>
        /// Set by ShowEditProfile. The next LoadAsync clears it and pushes the rebuilt
        /// joinCompItems to the open join sheet.
        /// </summary>
        protected bool isBackFromEditProfile;
        /// <summary>
        /// Whether the signed-in user holds an invite to this competition. It lets private
        /// competitions be joined without the code and shows the password and invite button.
        /// </summary>
        protected bool hasValidInvite;
        /// <summary>
        /// Cached result of the last LoadAsync authentication check, read by
        /// PrivateCompEnableActions.
        /// </summary>
        protected bool isAuthenticated;

        public AccessGolfer AccessGolferInfo { get; set; }
        public bool ShowHandicap { get; set; }

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException right away
        /// rather than failing later on a background task.
        /// </summary>
        public CompetitionDetailsViewModel(
            ICompetitionDetailsViewManager viewManager,
            IAuthenticationService authenticationService,
            ISocialProfileService socialProfileService,
            ICompetitionDetailsService competitionsService,
            ICompetitionEntriesService entriesService,
            ICompetitionInvitesService invitesService,
            IBitmapPhotoRepository photoRepository)
            : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            SocialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            EntriesService = entriesService ?? throw new ArgumentNullException(nameof(entriesService));
            InvitesService = invitesService ?? throw new ArgumentNullException(nameof(invitesService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
        }

        public void Initialize()
        {
            // Resets the post-join registration modal flag, which ConfirmJoinCompetitionAsync sets
            // to true just before it reloads.
            ViewManager.ShowRegistrationModal = false;
        }

        public void Load()
        {
            // Fire-and-forget: the returned task is not awaited, so LoadAsync reports its own
            // errors through HandleError.
            Task.Run(LoadAsync);
        }

        protected async Task LoadAsync()
        {
            // IsLoading is cleared after the try/catch, so it is reset whether the load succeeds
            // or fails.
            IsLoading = true;

            try
            {
                isAuthenticated = await AuthenticationService.IsAuthenticated();
                this.ShowHandicap = await LinkedHandicapUtil.IsLinkedHandicapEnabled();

                // A non-zero id is looked up directly. Otherwise the lookup uses the search code,
                // and the id is written back so later reloads take the id path.
                if (ViewManager.CompetitionId != 0)
                {
                    CompetitionDetails = await CompetitionsService.GetCompetitionDetailsAsync((int) ViewManager.CompetitionId, true, 10);
                }
                else
                {
                    CompetitionDetails = await CompetitionsService.GetCompetitionDetailsAsync(ViewManager.CompetitionSearchCode, true, 10);
                    ViewManager.CompetitionId = CompetitionDetails?.Competition?.CompetitionId ?? 0;
                }

                UserProfile? userProfile = null;
                SocialProfile? socialProfile = null;
                AccessGolfer? customerAccessGolfer = null;
                // Defaults to no actions. An anonymous user gets Join only when the competition is
                // accepting entries, so the join button can send them to log in.
                CompetitionAction userActions = CompetitionAction.None;

                // For a signed-in user, the four profile and handicap lookups run in parallel.
                // Reading .Result after Task.WhenAll does not block because every task has
                // completed.
                if (isAuthenticated)
                {
                    Task<UserProfile> userProfileTask = AuthenticationService.GetUserProfileAsync(false);
                    Task<SocialProfile> socialProfileTask = SocialProfileService.GetSocialProfile(false);
                    Task<AccessGolfer?> customerAccessGolferTask = LinkedHandicapUtil.GetCustomerAccessGolferAsync();
                    Task<bool> isLinkedHandicapEnabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();
                    await Task.WhenAll(userProfileTask, socialProfileTask, customerAccessGolferTask, isLinkedHandicapEnabledTask);

                    userProfile = userProfileTask.Result;
                    socialProfile = socialProfileTask.Result;
                    customerAccessGolfer = customerAccessGolferTask.Result;
                    var isLinkedHandicapEnabled = isLinkedHandicapEnabledTask.Result;

                    AccessGolferInfo = customerAccessGolfer;
                    // The join sheet rows get ShowEditProfile and ConfirmJoinCompetition as
                    // callbacks, which lets the sheet open profile editing or confirm the entry.
                    joinCompItems = Competition.GetJoinCompItems(socialProfile, userProfile, customerAccessGolfer, ShowEditProfile, ConfirmJoinCompetition, isLinkedHandicapEnabled);
                    hasValidInvite = await InvitesService.HasCompetitionInviteAsync(Competition.CompetitionId);

                    // The service decides the allowed actions from the loaded details and the
                    // user's Guid.
                    userActions = await CompetitionsService.GetAvailableActions(CompetitionDetails, userProfile?.Guid);
                }
                else if (CompetitionDetails.Competition is { } comp && comp.IsAcceptingEntries())
                {
                    userActions = CompetitionAction.Join;
                }

                // Stored before the items are built so later actions can read the same permissions
                // the screen was rendered with.
                PermittedUserActions = userActions;
                var itemsList = BuildCompetitionDetailsItems(CompetitionDetails, userProfile, userActions);
                var primaryActionBtn = BuildPrimaryCompetitionButton(CompetitionDetails, userProfile, userActions);

                // The lists are built on the background thread, and only the hand-off to the view
                // runs on the UI thread.
                RunOnUiThread(() =>
                {
                    ViewManager.CompetitionDetailResponse(itemsList, primaryActionBtn);
                });

                // Resumes a join that was interrupted by the login screen. The flag is cleared
                // first so a later reload does not trigger the join again.
                if (isBackFromLoginOnJoin)
                {
                    isBackFromLoginOnJoin = false;

                    if (isAuthenticated && UserEntry == null)
                    {
                        JoinCompetitionAction();
                    }
                }

                // One-time prompt after creating a competition. Clearing the flag prevents a
                // repeat on reload, and ClearBackStack is set on the view manager alongside it.
                if (ViewManager.JoinRecentCreatedCompModal)
                {
                    ViewManager.JoinRecentCreatedCompModal = false;
                    ViewManager.ClearBackStack = true;

                    var alert = new Alert.Builder()
                        .SetTitle("Your competition has been created")
                        .SetMessage("To participate in the competition please tap Join below.")
                        .AddAction("Not Now", AlertActionStyle.Cancel)
                        .AddAction("Join", AlertActionStyle.Default, JoinCompetitionAlertAction)
                        .Build();

                    PresentAlert(alert);
                }

                // After returning from profile editing, the join sheet is refreshed with rows
                // rebuilt from the newly loaded profile.
                if (isBackFromEditProfile)
                {
                    isBackFromEditProfile = false;
                    RunOnUiThread(() =>
                    {
                        ViewManager.UpdateJoinCompetitionModel(joinCompItems);
                    });
                }
            }
            catch (Exception error)
            {
                HandleError(error);
            }

            IsLoading = false;
        }

        /// <summary>
        /// Opens a tee-time booking page offset by whole calendar days until the competition
        /// starts. The course-specific page is used only when JoinConfirmationHideBookCourse is
        /// false.
        /// </summary>
        public void BookThisCourseForCompetition()
        {
            var baseUrl = "https://www.teetimes.example/";
            var url = String.Empty;
            var daysOut = 0;
            var nowDate = DateTime.Now;
            var startDate = Competition.GetStartTime();

            // Both times are cut to midnight so partial days do not count. Now on day X at 22:00
            // and a start on day X+3 at 07:00 gives 3. A start that is not in the future leaves
            // daysOut at 0.
            if (startDate > nowDate)
            {
                nowDate = nowDate.Date;
                startDate = startDate.Date;

                daysOut = (int) (startDate - nowDate).TotalDays;
            }

            if (JoinConfirmationHideBookCourse)
            {
                // Generic radius search used when the course cannot be booked directly. The
                // days-out hint is appended only for a future start.
                url = $"{baseUrl}tee-times/search#radius=25&sortby=Facilities.Distance.0";

                if (daysOut > 0)
                {
                    url += $"&mobileq={daysOut}+days+out";
                }
            }
            else
            {
                // The null-forgiving operator holds here because JoinConfirmationHideBookCourse is
                // true whenever GolfCourse is null.
                url = $"{baseUrl}tee-times/facility/{GolfCourse!.CyleRaFacilityId}/search/#daysout={daysOut}";
            }

            RunOnUiThread(() =>
            {
                ViewManager.OpenUrl(url);
            });
        }

        public void InviteFriendsToCompetition()
        {
            RunOnUiThread(() =>
            {
                // Invites always target the first division.
                ViewManager.ShowInviteFriends(Competition.CompetitionId, Competition.Divisions[0].DivisionId);
            });
        }

        public void AddCompetitionToCalendar()
        {
            RunOnUiThread(ViewManager.AddCompetitionToCalendar);
        }

        /// <summary>
        /// Alert callback signature adapter; the pressed action itself is ignored.
        /// </summary>
        protected void JoinCompetitionAlertAction(AlertAction? obj)
        {
            JoinCompetitionAction();
        }

        /// <summary>
        /// Builds the ordered detail rows: header, status bar, capacity notice, location, entry
        /// fee, format, participants, share/invite, host, and rules. Each row is added only when
        /// its data or the matching action flag allows it.
        /// </summary>
        protected virtual List<BaseCompDetailItem> BuildCompetitionDetailsItems(CompetitionMetadata competitionDetails, UserProfile? userProfile, CompetitionAction userActions)
        {
            var comp = competitionDetails.Competition;
            var division = competitionDetails.Division;
            var gc = competitionDetails.GolfCourse;
            var entry = competitionDetails.CurrentUserEntry;
            var othersEntries = competitionDetails.OtherEntries;

            var participantsList = new List<Invite>();
            var shareSection = new List<BaseCompDetailItem>();

            var isOwner = comp.IsCreatedBy(userProfile?.Guid);
            var isEntered = competitionDetails.HasValidDivisionEntry();
            var hasStarted = comp.HasStarted();
            var visibility = comp.CompetitionVisibility;
            var isAtCapacity = division?.IsAtCapacity() ?? false;

            // Virtual competitions always use the default image. Otherwise the course's medium
            // image is used, falling back to the default when there is no course or image.
            var detailHeader = new CompetitionDetailHeaderItem
            {
                CourseImageUrl = competitionDetails.IsVirtual ? this.defaulCourseImage : GolfCourse?.GolfFacilityImageMedium ?? this.defaulCourseImage,
                CompetitionName = comp.Title,
                Dates = $"{comp.GetStartTime():ddd, MMM d} - {comp.GetEndTime():ddd, MMM d}",
                Hours = $"{comp.GetStartTime():hh:mm tt} - {comp.GetEndTime():hh:mm tt}",
                ActionText = String.Empty,
                Visibility = visibility,
                CompetitionImageUrl = comp?.SponsorshipCampaign?.LogoUrl
            };

            // Only the creator gets an edit shortcut on the header, independent of the Edit action
            // flag used for the status bar below.
            if (isOwner)
            {
                detailHeader.EditAction = ModifyCompetitionAction;
            }

            shareSection.Add(detailHeader);

            var statusBar = new List<BaseCompDetailStatusBarItem>();

            var moreItem = new CompDetailStatusBarMoreItem
            {
                ActionText = "More",
                Icon = CompDetailStatusBarIcon.More,
                MoreItems = new List<BaseCompDetailStatusBarItem>()
            };

            // Leaderboard and share start disabled with a no-op action so a tap does nothing. They
            // are switched to active only when their condition holds.
            var leaderboard = new BaseCompDetailStatusBarItem
            {
                ActionText = "Leaderboard",
                Icon = CompDetailStatusBarIcon.Leaderboard,
                Action = () => { },
                State = CompDetailStatusBarItemState.Disable
            };

            if (hasStarted)
            {
                leaderboard.Action = () => {
                    ShowLeaderboardAction(comp);
                };

                leaderboard.State = CompDetailStatusBarItemState.Active;
            }

            // Leaderboard, share and the registered/not-registered item are always added, so they
            // fill the three visible slots. Edit, leave and cancel therefore always land under
            // "More".
            AddItemToStatusBarList(statusBar, moreItem, leaderboard);

            var share = new BaseCompDetailStatusBarItem
            {
                ActionText = "Share",
                Icon = CompDetailStatusBarIcon.Share,
                Action = () => { },
                State = CompDetailStatusBarItemState.Disable
            };

            if (userActions.HasFlag(CompetitionAction.Share))
            {
                share.Action = ShowShareDialog;
                share.State = CompDetailStatusBarItemState.Active;
            }

            AddItemToStatusBarList(statusBar, moreItem, share);

            if (isEntered)
            {
                var registered = new BaseCompDetailStatusBarItem
                {
                    ActionText = "Registered",
                    Icon = CompDetailStatusBarIcon.Registered,
                    State = CompDetailStatusBarItemState.Completed,
                    Action = () => { }
                };

                AddItemToStatusBarList(statusBar, moreItem, registered);
            }
            else
            {
                var notRegistered = new BaseCompDetailStatusBarItem
                {
                    ActionText = "Not Registered",
                    Icon = CompDetailStatusBarIcon.NotRegistered,
                    Action = () => { },
                    State = CompDetailStatusBarItemState.Disable
                };

                if (userActions.HasFlag(CompetitionAction.Join))
                {
                    // The status item is passed in so JoinCompetitionAsync can set its Active flag
                    // back to true when it finishes.
                    notRegistered.Action = () => JoinCompetitionAction(notRegistered);
                    notRegistered.State = CompDetailStatusBarItemState.Active;
                }

                AddItemToStatusBarList(statusBar, moreItem, notRegistered);
            }

            if (userActions.HasFlag(CompetitionAction.Edit))
            {
                var edit = new BaseCompDetailStatusBarItem
                {
                    ActionText = "Edit Competition",
                    Icon = CompDetailStatusBarIcon.Edit,
                    Action = ModifyCompetitionAction
                };

                AddItemToStatusBarList(statusBar, moreItem, edit);
            }

            if (userActions.HasFlag(CompetitionAction.Leave))
            {
                var leave = new BaseCompDetailStatusBarItem
                {
                    ActionText = "Leave Competition",
                    Icon = CompDetailStatusBarIcon.Leave,
                    Action = () => ShowLeaveCompetitionDialog(null),
                    State = CompDetailStatusBarItemState.Destructive
                };

                AddItemToStatusBarList(statusBar, moreItem, leave);
            }

            // Cancel is shown as destructive, which ShowMoreOptions maps to a destructive sheet
            // action.
            if (userActions.HasFlag(CompetitionAction.Cancel))
            {
                var cacnel = new BaseCompDetailStatusBarItem
                {
                    ActionText = "Cancel Competition",
                    Icon = CompDetailStatusBarIcon.Edit,
                    State = CompDetailStatusBarItemState.Destructive,
                    Action = () => ShowCancelCompetitionDialog(comp)
                };

                AddItemToStatusBarList(statusBar, moreItem, cacnel);
            }

            var detailStatusBarSection = new CompetitionDetailStatusBarItem
            {
                Items = statusBar
            };

            // Assigned after all items are placed, once moreItem.MoreItems is complete. moreItem
            // appears in the bar only if a fourth item was added.
            moreItem.Action = () => ShowMoreOptions(moreItem);

            shareSection.Add(detailStatusBarSection);

            // The full notice is informational only; the Join flag from the service is not changed
            // here.
            if (isAtCapacity)
            {
                var fullCompetition = new CompetitionDetailItem
                {
                    TitleText = "Join Competition",
                    DescriptionText = "Sorry this competition is full and cannot be joined at this time."
                };

                shareSection.Add(fullCompetition);
            }

            // A physical location row is shown only for non-virtual competitions with a course;
            // any other case shows "Virtual".
            if (!competitionDetails.IsVirtual && gc != null)
            {
                var golfcourse = new CompetitionDetailItem
                {
                    TitleText = gc.CourseName,
                    DescriptionText = gc.GetFormattedAddress()
                };

                shareSection.Add(golfcourse);
            }
            else
            {
                var virtualCompetition = new CompetitionDetailItem
                {
                    TitleText = "Virtual",
                    DescriptionText = String.Empty
                };

                shareSection.Add(virtualCompetition);
            }

            // A missing division counts as a free entry.
            var entryFee = division?.EntryFee ?? 0.0M;
            var entryFeeText = entryFee.ToString("F");
            var currencySymbol = "$";

            // "F" formatting drops the decimals when they are zero. 25.00 becomes "$25
            // Registration", while 12.50 keeps "$12.50 Registration". Zero shows "Free Entry".
            if (entryFeeText.Substring(entryFeeText.Length - 2, 2).Equals("00"))
            {
                entryFeeText = ((int) entryFee).ToString();
            }

            var entryFeeFormat = new CompetitionDetailItem()
            {
                TitleText = "Entry Fee",
                DescriptionText = entryFee > 0M ? currencySymbol + entryFeeText + " Registration" : "Free Entry"
            };

            shareSection.Add(entryFeeFormat);

            // Handicap-enabled formats get an info button that opens ShowCompetitionFormatInfo;
            // otherwise a plain row shows the same formatted name.
            if (comp.IsHandicapEnabled())
            {
                var competitionFormat = new CompetitionDetailFormatItem
                {
                    TitleText = "Competition Format",
                    DescriptionText = comp.GameFormat.GetNameFormatted(comp.HandicapPercentage),
                    ShowInfoAction = ShowCompetitionFormatInfo
                };

                shareSection.Add(competitionFormat);
            }
            else
            {
                var competitionFormat = new CompetitionDetailItem
                {
                    TitleText = "Competition Format",
                    DescriptionText = comp.GameFormat.GetNameFormatted(comp.HandicapPercentage)
                };

                shareSection.Add(competitionFormat);
            }

            shareSection.Add(new CompetitionDetailSpaceItem { Height = 10 });

            // Withdrawn and disqualified entries are skipped, and at most six avatars are shown. A
            // null OtherEntries yields an empty list, so the empty message appears.
            participantsList = othersEntries?.Where(x => !x.IsWithdrawn && !x.IsDisqualified)
                .Select(x => new Invite
                {
                    Initials = (x.CustomerProfile?.FirstName + " " + x.CustomerProfile?.LastName).Initials(),
                    ImageUrl = this.PhotoRepository.GetPhotoWebUrl(x.CustomerProfile?.AvatarUri),
                })
                .Take(6)
                .ToList() ?? new List<Invite>();

            var currParticipants = division?.ActiveEntries ?? 0;
            var totalParticipants = $"{currParticipants} player(s)";

            // With a capacity, the count shows as a ratio, for example 5 of 8 gives "(5/8)". When
            // the count equals the capacity it shows "(Full)". Without a capacity it reads "5
            // player(s)".
            if (division?.Capacity != null)
            {
                totalParticipants = currParticipants != division.Capacity ? $"({currParticipants}/{division.Capacity})" : "(Full)";
            }

            var participantsSectionList = new CompetitionDetailInvitesItem
            {
                ActionText = totalParticipants,
                TitleText = "Registration & Invites",
                EmptyMessage = "This competition has no one registered.",
                Count = totalParticipants,
                Invites = participantsList,
                Action = () => ShowRegistrationAndInvitesAction(
                    userActions.HasFlag(CompetitionAction.RemoveEntry),
                    userActions.HasFlag(CompetitionAction.Share)
                )
            };

            shareSection.Add(participantsSectionList);

            if (userActions.HasFlag(CompetitionAction.Share))
            {
                // Direct-link public competitions need only the search code. Every other
                // visibility also mentions the password, which is filled in only if
                // PrivateCompEnableActions allows it.
                var isPublicVisibility = visibility == CompetitionVisibility.PublicByDirectLink;

                var competitionShare = new CompetitionDetailShareItem()
                {
                    Title = string.Empty,
                    Description = isPublicVisibility
                        ? "Share this ID with friends so they can find and join the competition."
                        : "Share this ID and password with friends so they can find and join the competition.",
                    ShareBtnText = String.Empty,
                    CompetitionId = comp.CompetitionSearchCode,
                    Password = visibility != CompetitionVisibility.PublicByDirectLink && PrivateCompEnableActions(isEntered, isOwner) ? comp.JoinCode : String.Empty,
                    ShareAction = ShowShareDialog
                };

                shareSection.Add(competitionShare);
            }

            // The invite button appears only when sharing is allowed and the user is entered,
            // invited or the owner.
            if (userActions.HasFlag(CompetitionAction.Share) && PrivateCompEnableActions(isEntered, isOwner))
            {
                var invitePayersbutton = new CompetitionDetailActionButtonItem()
                {
                    ActionText = "Invite Golfers",
                    Primary = true,
                    Enable = true,
                    Action = InviteGolfersAction
                };

                shareSection.Add(invitePayersbutton);
            }

            shareSection.Add(new CompetitionDetailSpaceItem { Height = 10 });

            var owner = comp.GetOwnerProfile();

            if (owner != null)
            {
                // Names are joined with a space and trimmed, so a missing first or last name
                // leaves no stray space before the initials are computed.
                var fullName = owner.FirstName + " " + owner.LastName;

                fullName = fullName.Trim();

                var detailHostItem = new CompetitionDetailHostItem()
                {
                    TitleText = "Host & Info",
                    FullName = fullName,
                    Initials = fullName.Initials(),
                    ImageUrl = this.PhotoRepository.GetPhotoWebUrl(owner.AvatarUri)
                };

                shareSection.Add(detailHostItem);
            }

            // The rules note is shown as the about text only when it has visible content.
            var competitionDescription = comp.GetNotesValue(CompetitionNoteType.Rules);
            if (!String.IsNullOrWhiteSpace(competitionDescription))
            {
                var notesItem = new CompetitionDetailAboutItem()
                {
                    TitleText = string.Empty,
                    DescriptionText = competitionDescription
                };

                shareSection.Add(notesItem);
                shareSection.Add(new CompetitionDetailSpaceItem { Height = 10 });
            }

            return shareSection;
        }

        /// <summary>
        /// Gate for exposing the join password and the invite button. It always returns false for
        /// an anonymous user; otherwise it returns true if they are entered, invited or the owner.
        /// </summary>
        protected bool PrivateCompEnableActions(bool isEntered, bool isOwner)
        {
            if (isAuthenticated)
            {
                return (isEntered || hasValidInvite) || isOwner;
            }
            return false;
        }

        /// <summary>
        /// Picks a single primary button by priority: Close, then ResumeRound, then StartRound,
        /// then Join. Only the close button is marked Primary. With none of those flags it returns
        /// null, and the view shows no primary button.
        /// </summary>
        protected virtual CompetitionDetailActionButtonItem? BuildPrimaryCompetitionButton(CompetitionMetadata competitionDetails, UserProfile? userProfile, CompetitionAction userActions)
        {
            var comp = competitionDetails.Competition;
            var division = competitionDetails.Division;
            var gc = competitionDetails.GolfCourse;
            var entry = competitionDetails.CurrentUserEntry;
            var othersEntries = competitionDetails.OtherEntries;

            CompetitionDetailActionButtonItem? primaryActionBtn = null;

            if (userActions.HasFlag(CompetitionAction.Close))
            {
                primaryActionBtn = new CompetitionDetailActionButtonItem()
                {
                    ActionText = "Review & Close",
                    Primary = true,
                    Enable = true,
                    Action = () => { ShowCloseCompetitionAction(comp); }
                };
            }
            else if (userActions.HasFlag(CompetitionAction.ResumeRound))
            {
                primaryActionBtn = new CompetitionDetailActionButtonItem()
                {
                    ActionText = "Resume Round",
                    Primary = false,
                    Enable = true,
                    Action = () => { StartOrResumeRound(competitionDetails); }
                };
            }
            else if (userActions.HasFlag(CompetitionAction.StartRound))
            {
                primaryActionBtn = new CompetitionDetailActionButtonItem()
                {
                    ActionText = "Start Round",
                    Primary = false,
                    Enable = true,
                    Action = () => { StartOrResumeRound(competitionDetails); }
                };
            }
            else if (userActions.HasFlag(CompetitionAction.Join))
            {
                primaryActionBtn = new CompetitionDetailActionButtonItem()
                {
                    ActionText = "Join Competition",
                    Enable = true,
                    Primary = false,
                    Action = () => { JoinCompetitionAction(); }
                };
            }

            return primaryActionBtn;
        }

        /// <summary>
        /// Keeps the status bar at most four slots wide. The first three items go in directly. The
        /// fourth triggers appending moreItem as the fourth slot and puts the item in its list, and
        /// every later item goes straight into moreItem.MoreItems.
        /// </summary>
        protected virtual void AddItemToStatusBarList(List<BaseCompDetailStatusBarItem> list, CompDetailStatusBarMoreItem moreItem, BaseCompDetailStatusBarItem item)
        {
            if (list.Count < 3)
            {
                list.Add(item);
            }
            else if (list.Count == 3)
            {
                list.Add(moreItem);
                moreItem.MoreItems.Add(item);
            }
            else
            {
                moreItem.MoreItems.Add(item);
            }
        }

        /// <summary>
        /// Presents the overflow items as an action sheet. Destructive items keep their destructive
        /// style, and a Cancel entry is always last.
        /// </summary>
        protected virtual void ShowMoreOptions(CompDetailStatusBarMoreItem moreItem)
        {
            RunOnUiThread(() =>
            {
                // The More button is marked inactive while the sheet is built and active again
                // after it is presented.
                moreItem.Active = false;

                var builder = new Alert.Builder().SetStyle(AlertStyle.Sheet);

                foreach (var item in moreItem.MoreItems)
                {
                    var style = AlertActionStyle.Default;

                    if (item.State == CompDetailStatusBarItemState.Destructive)
                    {
                        style = AlertActionStyle.Destructive;
                    }

                    // Each sheet action runs the original status-bar Action of its item.
                    builder.AddAction(item.ActionText, style, (x) =>
                        MoreOptionActionHandler(x, item.Action));
                }

                builder.AddAction("Cancel", AlertActionStyle.Cancel);

                AlertUtil.PresentAlert(builder.Build());

                moreItem.Active = true;
            });
        }

        /// <summary>
        /// The pressed action is ignored. A null item action is tolerated through the
        /// null-conditional call.
        /// </summary>
        private void MoreOptionActionHandler(AlertAction x, Action action)
        {
            action?.Invoke();
        }

        protected virtual void ShowRegistrationAndInvitesAction(bool canModifyInvites, bool canInvite)
        {
            RunOnUiThread(() => {
                ViewManager.ShowRegistrationAndInvites(Competition.CompetitionSearchCode, canModifyInvites, canInvite, Competition.CompetitionId, Competition.Divisions[0].DivisionId);
            });
        }

        public void ShowCalendarAccessDenied()
        {
            RunOnUiThread(() =>
            {
                var builder = new Alert.Builder();
                builder.SetTitle("Access Denied").SetMessage("User Denied Access to Calendar Data").AddAction("Ok", AlertActionStyle.Cancel);

                AlertUtil.PresentAlert(builder.Build());
            });
        }

        /// <summary>
        /// The share text always includes the search code. The password is appended only for the
        /// private visibilities, while PublicByDirectLink just ends the sentence.
        /// </summary>
        protected virtual void ShowShareDialog()
        {
            var comp = Competition;
            var share = $"Check out this competition on the CYLERA Compete app. You can download the app here www.teetimes.example/compete. To find the competition use the following code {comp?.CompetitionSearchCode}";

            var visibility = Competition.CompetitionVisibility;

            if (visibility == CompetitionVisibility.PublicByDirectLink)
            {
                share += ".";
            }
            else if (visibility == CompetitionVisibility.Private || visibility == CompetitionVisibility.PrivateByPassword || visibility == CompetitionVisibility.PrivateByInviteAndPassword)
            {
                share += $" and use this password {Competition.JoinCode} to join.";
            }

            // The analytics event is reported after the share sheet request completes.
            RunOnUiThread(async () =>
            {
                await Share.RequestAsync(new ShareTextRequest { Text = share });
                AnalyticsFactory.ReportCompetitionShare();
            });
        }

        /// <summary>
        /// Only net stroke play and Stableford have an explanation. Other formats show their name
        /// with an empty body. The net stroke text includes the competition's handicap percentage.
        /// </summary>
        protected virtual void ShowCompetitionFormatInfo()
        {
            string title = Competition.GameFormat.GetName();
            string info = String.Empty;

            if (Competition.GameFormat == GameFormat.StrokePlayNet)
            {
                info = "<p>";
                info += "Net stroke play is a classic competition format where each golfer counts the strokes used to complete the play of each hole, reduces strokes based on ";
                info += $"<b>{Competition.HandicapPercentage}%</b> ";
                info += "of their handicap and hole stroke index, then adds up the total number of those strokes at the end of the round for their score. Their score is then compared to the other golfers and ranked lowest strokes to highest strokes.";
                info += "</p>";
            }
            else if (Competition.GameFormat == GameFormat.StableFord)
            {
                info = "<p>Stableford competition is based on points instead of strokes.  Points can be earned every time a golfer shoots bogey or better.</p>";
                info += "<b>Points are awarded as follows:</b>";
                info += "<ul>";
                info += "<li>Albatross: 5 points</li>";
                info += "<li>Eagle: 4 points</li>";
                info += "<li>Birdie: 3 points</li>";
                info += "<li>Par: 2 points</li>";
                info += "<li>Bogey: 1 points</li>";
                info += "<li>Double Bogey or worse: 0 points</li>";
                info += "</ul>";
            }

            RunOnUiThread(() =>
            {
                ViewManager.ShowCompetitionFormatInfo(title, info);
            });
        }

        protected virtual void ShowCloseCompetitionAction(CompetitionDetail comp)
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowCloseCompetition(comp.CompetitionId);
            });
        }

        protected virtual void ShowLeaderboardAction(CompetitionDetail comp)
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowLeaderboard(comp.CompetitionId);
            });
        }

        protected virtual void ShowLeaveCompetitionDialog(AlertAction? obj)
        {
            var alert = new Alert.Builder()
                .SetTitle("Are you sure?")
                .SetMessage("If you leave this competition you will not be able to submit a score or compete.")
                .AddAction("Leave", AlertActionStyle.Destructive, LeaveCompetitionAction)
                .AddAction("Cancel", AlertActionStyle.Cancel)
                .Build();

            AlertUtil.PresentAlert(alert);
        }

        /// <summary>
        /// Withdrawal runs on a background task. The withdrawal event is reported at once, without
        /// waiting for the request to finish.
        /// </summary>
        protected virtual void LeaveCompetitionAction(AlertAction? obj)
        {
            Task.Run(LeaveCompetitionAsync);
            AnalyticsFactory.ReportCompetitionEntryWithdrawn();
        }

        protected virtual async Task LeaveCompetitionAsync()
        {
            IsLoading = true;

            try
            {
                // Withdraws from the user's entry division, or division 0 when no entry is loaded.
                // On success, pressing OK reloads the screen to reflect the withdrawal.
                await EntriesService.WithdrawCompetitionEntryAsync(Competition.CompetitionId, UserEntry?.DivisionId ?? 0);

                var alert = new Alert.Builder()
                    .SetTitle("Confirmation")
                    .SetMessage("You have successfully left the competition.")
                    .AddAction("OK", AlertActionStyle.Default, (x) => Load())
                    .Build();

                PresentAlert(alert);
            }
            catch (Exception error)
            {
                HandleError(error);
            }

            IsLoading = false;
        }

        /// <summary>
        /// Second step of a private join. The trimmed code is compared case-insensitively with the
        /// competition's join code. A match opens the join sheet with the rows from the last load;
        /// an empty or wrong code shows an alert.
        /// </summary>
        public void VerifyJoinCompetitionCode(String? code)
        {
            code = code?.Trim();

            if (!String.IsNullOrWhiteSpace(code) && Competition.JoinCode.Equals(code, StringComparison.OrdinalIgnoreCase))
            {
                ViewManager.ShowJoinCompetition(joinCompItems);
            }
            else
            {
                var alert = new Alert.Builder()
                .SetTitle("Wrong Join Code")
                .SetMessage("The code that you entered is wrong.")
                .AddAction("OK", AlertActionStyle.Default)
                .Build();

                PresentAlert(alert);
            }
        }

        /// <summary>
        /// Round start checks and navigation are handled by RoundStartUtil using the loaded
        /// details.
        /// </summary>
        protected void StartOrResumeRound(CompetitionMetadata competitionDetails)
        {
            RoundStartUtil.TryStartRound(ViewManager, competitionDetails);
        }

        protected void ModifyCompetitionAction()
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowEditCompetition(Competition.CompetitionId);
            });
        }

        protected void JoinCompetitionAction(BaseCompDetailStatusBarItem? notRegistered = null)
        {
            Task.Run(() => JoinCompetitionAsync(notRegistered));
        }

        /// <summary>
        /// Anonymous users are sent to login, and the intent is saved for the next load. Signed-in
        /// owners, invitees and users of public competitions go straight to the join sheet. Private
        /// visibilities first ask for the join code. Any other visibility does nothing.
        /// </summary>
        protected async Task JoinCompetitionAsync(BaseCompDetailStatusBarItem? notRegistered)
        {
            if (await AuthenticationService.IsAuthenticated())
            {
                var visibility = Competition.CompetitionVisibility;
                var userProfile = await AuthenticationService.GetUserProfileAsync(false);

                if (Competition.IsCreatedBy(userProfile?.Guid) || visibility == CompetitionVisibility.Public || visibility == CompetitionVisibility.PublicByDirectLink || hasValidInvite)
                {
                    RunOnUiThread(() =>
                    {
                        ViewManager.ShowJoinCompetition(joinCompItems);
                    });
                }
                else if (visibility == CompetitionVisibility.Private || visibility == CompetitionVisibility.PrivateByPassword || visibility == CompetitionVisibility.PrivateByInviteAndPassword)
                {
                    RunOnUiThread(ViewManager.AskForJoinCompetitionCode);
                }
            }
            else
            {
                isBackFromLoginOnJoin = true;
                RunOnUiThread(ViewManager.ShowLoginView);
            }

            // Runs on every path, including the login redirect, so the tapped status-bar item is
            // always reactivated.
            if (notRegistered != null)
            {
                notRegistered.Active = true;
            }
        }

        protected void InviteGolfersAction()
        {
            RunOnUiThread(() =>
            {
                ViewManager.ShowInviteFriends(Competition.CompetitionId, Competition.Divisions[0].DivisionId);
            });
        }

        protected void ConfirmJoinCompetition()
        {
            Task.Run(ConfirmJoinCompetitionAsync);
        }

        /// <summary>
        /// Marks the return so the next LoadAsync refreshes the join sheet with the edited profile.
        /// </summary>
        protected void ShowEditProfile()
        {
            isBackFromEditProfile = true;
            RunOnUiThread(ViewManager.ShowEditProfile);
        }

        /// <summary>
        /// Enters the user into the default division with the competition's join code, falling back
        /// to division 0 if none is found. On success, ShowRegistrationModal is set before
        /// reloading so the new load can show the confirmation.
        /// </summary>
        protected async Task ConfirmJoinCompetitionAsync()
        {
            IsLoading = true;

            try
            {
                var division = Competition.GetDefaultDivision();
                var joinCompReq = new EnterCompetitionRequest
                {
                    JoinCode = Competition.JoinCode
                };

                await EntriesService.CreateCompetitionEntryAsync(Competition.CompetitionId, division?.DivisionId ?? 0, joinCompReq);

                ViewManager.ShowRegistrationModal = true;
                // Load runs in the background; analytics is reported without waiting for it.
                Load();

                AnalyticsFactory.ReportCompetitionJoined(Competition);
            }
            catch (Exception error)
            {
                HandleError(error);
            }

            IsLoading = false;
        }

        protected virtual void ShowCancelCompetitionDialog(CompetitionDetail comp)
        {
            var alert = new Alert.Builder()
                .SetTitle("Are you sure?")
                .SetMessage("Canceling the competition will immediately end the competition and no winner will be awarded.")
                .AddAction("OK", AlertActionStyle.Destructive, (x) => CancelCompetitionAction(comp))
                .AddAction("Cancel", AlertActionStyle.Cancel)
                .Build();

            PresentAlert(alert);
        }

        protected virtual void CancelCompetitionAction(CompetitionDetail competition)
        {
            Task.Run(() => CancelCompetitionAsync(competition));
        }

        /// <summary>
        /// Cancels on the server, then reloads so the screen shows the cancelled state. Errors go
        /// through HandleError, and IsLoading is cleared either way.
        /// </summary>
        protected virtual async Task CancelCompetitionAsync(CompetitionDetail competition)
        {
            IsLoading = true;

            try
            {
                await CompetitionsService.CancelCompetitionAsync(competition.CompetitionId);

                Load();

                AnalyticsFactory.ReportCompetitionCancelled(competition);
            }
            catch (Exception error)
            {
                HandleError(error);
            }

            IsLoading = false;
        }

        /// <summary>
        /// A missing competition gets its own titled alert. Every other error goes to the base
        /// handler.
        /// </summary>
        public override void HandleError(Exception? error)
        {
            if (error is CompetitionNotFoundException)
            {
                var builder = new Alert.Builder()
                .SetTitle("Unable to Load Competition");

                var alert = builder.Build();

                PresentAlert(alert);
            }
            else
            {
                base.HandleError(error);
            }
        }
    }
}
