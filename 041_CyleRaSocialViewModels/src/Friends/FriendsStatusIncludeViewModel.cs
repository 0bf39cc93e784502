using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Cylera.Social.Model;
using Cylera.Social.Model.Services.Common;
using Cylera.Social.Services;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// View model for the <see cref="IFriendsStatusIncludeView"></see>.
    /// </summary>
    public class FriendsStatusIncludeViewModel : IDisposable
    {
        /// <summary>Manages the user's communication with the operating system.</summary>
        protected readonly IFriendsStatusIncludeViewManager viewManager;

        /// <summary>Manages the provisioning of events and services.</summary>
        protected readonly IFriendsStatusIncludeServiceProvider serviceProvider;

        /// <summary>Gets the title text to display.</summary>
        public string Title { get; protected set; }

        /// <summary>Gets the description text to display.</summary>
        public string Description { get; protected set; }

        /// <summary>Gets the subDescription text to display.</summary>
        public string SubDescription { get; protected set; }

        /// <summary>Gets the details text to display.</summary>
        public string Details { get; protected set; }

        /// <summary>Gets the button text to display.</summary>
        public string BtnText { get; protected set; }

        /// <summary>Gets the button action to perform.</summary>
        public Action BtnAction { get; protected set; }

        /// <summary>Gets the subDescription action to perform.</summary>
        public Action SubDescriptionAction { get; protected set; }

        /// <summary>Gets the view profile action to perform.</summary>
        public Action ViewProfileAction { get; protected set; }

        /// <summary>Gets the invitee description text to display.</summary>
        public string InviteeDescription { get; protected set; }

        /// <summary>Gets the invitee subDescription text to display.</summary>
        public string InviteeSubDescription { get; protected set; }

        /// <summary>Gets the inviter's initials to display.</summary>
        public string InviteeInitials { get; protected set; }

        /// <summary>Gets the inviter's profile item data.</summary>
        public FriendInviterItem InviterProfile { get; protected set; }

        /// <summary>Gets the inviter's action to perform.</summary>
        public Action InviterAction { get; protected set; }

        /// <summary>Gets whether to display the title text.</summary>
        public bool ShowTitle { get; protected set; }

        /// <summary>Gets whether to display the description text.</summary>
        public bool ShowDescription { get; protected set; }

        /// <summary>Gets whether to display the subDescription text.</summary>
        public bool ShowSubDescription { get; protected set; }

        /// <summary>Gets whether to display the details text.</summary>
        public bool ShowDetails { get; protected set; }

        /// <summary>Gets whether to display the button.</summary>
        public bool ShowBtn { get; protected set; }

        /// <summary>Gets whether to display the list view.</summary>
        public bool ShowList { get; protected set; }

        /// <summary>Gets whether to display the invitee's view.</summary>
        public bool ShowInviteeView { get; protected set; }

        /// <summary>Gets whether to display the subDescription text field.</summary>
        public bool ShowInviteeSubDescription { get; protected set; }

        /// <summary>Gets the invite status items.</summary>
        public IList<FriendInviteStatusItem> Items { get; protected set; }

        /// <summary>Gets whether the button is enabled.</summary>
        public bool BtnEnabled { get; protected set; }


        /// <summary>Gets or sets the reservation data.</summary>
        public ReservationData Data { get; protected set; }

        /// <summary>Gets or sets whether we have already performed the auto pop up invite status modal flow once.</summary>
        protected bool firstTimeShowAuto = true;

        /// <summary>Initializes a new instance of the <see cref="FriendsStatusIncludeViewModel"/> class.</summary>
        /// <param name="viewManager">Manages the user's communication with the operating system.</param>
        /// <param name="serviceProvider">Manages the provisioning of events and services.</param>
        public FriendsStatusIncludeViewModel(IFriendsStatusIncludeViewManager viewManager, IFriendsStatusIncludeServiceProvider serviceProvider)
        {
            this.viewManager = viewManager;
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Performs start-up logic.
        /// </summary>
        public virtual void Initialize()
        {
            // Clears the service's caches before subscribing and before any load, so the first
            // load does not reuse data cached earlier.
            InvalidateCache();
            InitializeServices();
        }

        /// <summary>Initializes event and service provider related tasks.</summary>
        protected virtual void InitializeServices()
        {
            serviceProvider.InvitePlayService.Error += OnError;
        }

        /// <summary>Invalidates the invite play service's caches.</summary>
        protected virtual void InvalidateCache()
        {
            serviceProvider.InvitePlayService.InvalidateCache();
        }

        /// <summary>
        /// Loads the page items.
        /// </summary>
        public virtual void Load()
        {
            // Fire-and-forget on the thread pool. LoadAsync catches its own failures, and every
            // view call inside is marshalled to the main thread.
            _ = Task.Run(() => LoadAsync());
        }

        /// <summary>
        /// Loads the page items.
        /// </summary>
        protected virtual async Task LoadAsync()
        {
            IsBusy(true);
            try
            {
                Data = await serviceProvider.InvitePlayService.GetReservationData(viewManager.ReservationId);

                // The null test comes first so the other checks short-circuit. A single-player
                // reservation or one of unknown ownership is treated as invalid and reaches the
                // generic error handler below.
                if (Data == null || Data.Relationship == InviteOwnership.Unknown || Data.PlayerCount == 1)
                {
                    throw new Exception("Reservation issues");
                }

                if (Data.IsOwner)
                {
                    var pagination = await serviceProvider.InvitePlayService.GetInvitesByReservationAsync(viewManager.ReservationId, true);
                    var reservationInviteDetails = pagination?.Items;

                    var itemNumber = 1; // Used for all non facility user invites, need this to keep the facility user id unique.
                    // Invites are grouped by invitee profile id and only the first of each group
                    // is kept, so one profile appears once in the list. Invites without a profile
                    // each form their own group. The null check and the
                    // negative ids assigned below depend on which invites carry no profile.
                    var viewModels = reservationInviteDetails?.GroupBy(x => (object)x?.InviteeProfile?.ProfileId ?? x).Select(x => x.First()).Select(x =>
                    {
                        if (x.InviteeProfile == null)
                        {
                            x.InviteeProfile = new ProfileDetails
                            {
                                ProfileId = -itemNumber++,
                                Email = x.InviteeEmailAddress,
                                FirstName = x.InviteeEmailAddress
                            };
                        }

                        // The item is declared first and assigned afterwards so the details
                        // callback captures the variable and receives the finished item when
                        // tapped.
                        FriendInviteStatusItem item = null;
                        item = new FriendInviteStatusItem(x, () => ShowItemDetails(item), () => ShowFriendProfile(x.InviteeProfile), serviceProvider.BitmapPhotoRepository);
                        return item;
                    }).ToList();

                    var inviteStatusList = viewModels?.OrderBy(x => x.FullName)
                        .OrderBy(x =>
                        {
                            switch (x.InviteStatus)
                            {
                                case ReservationInviteStatus.Pending:
                                    return 3;
                                case ReservationInviteStatus.Accepted:
                                    return 1;
                                case ReservationInviteStatus.Rejected:
                                    return 2;
                                default:
                                    return 4;
                            }
                        }).ToList() ?? new List<FriendInviteStatusItem>();

                    if (inviteStatusList.Count > 0)
                    {
                        var totalAcceptedInvites = inviteStatusList.Count(p => p.InviteStatus == ReservationInviteStatus.Accepted);

                        // The +1 counts the owner, who holds a spot without an invite. Example:
                        // PlayerCount 4 with 3 accepted invites is full; with 2 accepted it is
                        // not.
                        var fullGroup = Data.PlayerCount <= totalAcceptedInvites + 1;

                        if (fullGroup)
                        {
                            // Once the group is full, only accepted golfers are listed. Declined
                            // and pending invites are dropped from display.
                            inviteStatusList = inviteStatusList.Where(p => p.InviteStatus == ReservationInviteStatus.Accepted).ToList();
                            if (Data.IsExpired)
                            {
                                if (Data.IsSplitPayment)
                                {
                                    UpdateOwnerUi(
                                        title: CommonText.ReservationTitlePast,
                                        description: CommonText.ReservationDescriptionPastSplit,
                                        subDescription: CommonText.ReservationSubDescriptionPast,
                                        items: inviteStatusList,
                                        subDescriptionAction: () => ShowWriteReview(Data.FacilityId, Data.ReviewId));
                                }
                                else
                                {
                                    UpdateOwnerUi(
                                        title: CommonText.ReservationTitlePast,
                                        description: CommonText.ReservationDescriptionPastPlay,
                                        items: inviteStatusList);
                                }
                            }
                            else
                            {
                                if (Data.IsSplitPayment)
                                {
                                    // Full-group text names the group size, for example "Foursome"
                                    // for four players.
                                    var description = string.Format(CommonText.ReservationDescriptionFull, GetRoundPlayersDescription(Data.PlayerCount));
                                    var details = string.Format(CommonText.ReservationDetailsFull, $"{Data.Date:MMM d}", $"{Data.Date:h:mm tt}");

                                    UpdateOwnerUi(
                                        title: CommonText.ReservationTitleFull,
                                        description: description,
                                        items: inviteStatusList,
                                        details: details);
                                }
                                else
                                {
                                    var description = string.Format(CommonText.ReservationDescriptionFull, GetRoundPlayersDescription(Data.PlayerCount));
                                    var action = GetActionViewOrModify();
                                    UpdateOwnerUi(
                                        title: CommonText.ReservationTitleFull,
                                        description: description,
                                        items: inviteStatusList,
                                        btnTxt: CommonText.ReservationBtnTxtInvite2,
                                        action: action);
                                }
                            }
                        }
                        else
                        {
                            if (Data.IsExpired)
                            {
                                // An expired reservation that is not full shows the same screens
                                // as a full one when at least one golfer accepted.
                                var inviteStatusListAccepted = inviteStatusList.Where(p => p.InviteStatus == ReservationInviteStatus.Accepted).ToList();
                                // Reservation has approved golfers and is expired        
                                if (inviteStatusListAccepted.Count > 0)
                                {
                                    if (Data.IsSplitPayment)
                                    {
                                        UpdateOwnerUi(
                                            title: CommonText.ReservationTitlePast,
                                            description: CommonText.ReservationDescriptionPastSplit,
                                            subDescription: CommonText.ReservationSubDescriptionPast,
                                            items: inviteStatusListAccepted,
                                            subDescriptionAction: () => ShowWriteReview(Data.FacilityId, Data.ReviewId));
                                    }
                                    else
                                    {
                                        UpdateOwnerUi(
                                            title: CommonText.ReservationTitlePast,
                                            description: CommonText.ReservationDescriptionPastPlay,
                                            items: inviteStatusListAccepted);
                                    }
                                }
                                else
                                {
                                    // No one accepted before the round passed, so no list is shown
                                    // and the button opens find friends instead.
                                    if (Data.IsSplitPayment)
                                    {
                                        UpdateOwnerUi(
                                            title: CommonText.ReservationTitlePastSplit,
                                            description: CommonText.ReservationDescriptionPastSplit2,
                                            btnTxt: CommonText.ReservationBtnTxtDefault,
                                            action: () => ShowFindFriends());
                                    }
                                    else
                                    {
                                        UpdateOwnerUi(
                                            title: CommonText.ReservationTitlePastPlay,
                                            description: CommonText.ReservationDescriptionPastPlay2,
                                            btnTxt: CommonText.ReservationBtnTxtDefault,
                                            action: () => ShowFindFriends());
                                    }
                                }
                            }
                            else
                            {
                                if (Data.IsSplitPayment)
                                {
                                    var inviteStatusListAccepted = inviteStatusList.Where(p => p.InviteStatus == ReservationInviteStatus.Accepted).ToList();
                                    // Every listed invite uses a slot, whatever its status, and
                                    // the result never goes below zero. Example: MaxInvitesCount 3
                                    // with 2 invites leaves 1, and with 4 invites leaves 0.
                                    var totalAvailable = Math.Max(viewManager.MaxInvitesCount - inviteStatusList.Count, 0);

                                    var title = CommonText.ReservationTitleSplit;
                                    var description = string.Empty;

                                    // Zero, one and several remaining slots each select a
                                    // different text. Zero also switches to the max-invites title.
                                    if (totalAvailable == 0)
                                    {
                                        description = CommonText.ReservationDescriptionSplit2Single0;
                                        title = CommonText.ReservationTitleSplitMax;
                                    }
                                    else if (totalAvailable == 1)
                                    {
                                        description = string.Format(CommonText.ReservationDescriptionSplit2Single, totalAvailable);
                                    }
                                    else
                                    {
                                        description = string.Format(CommonText.ReservationDescriptionSplit2Plural, totalAvailable);
                                    }

                                    // Example output for these formats: "Mar 5" and "2:30 PM".
                                    // Month and AM/PM names follow the current culture.
                                    var date = $"{Data.Date:MMM d}";
                                    var time = $"{Data.Date:h:mm tt}";

                                    // The accepted count picks the text: none, exactly one, or
                                    // several. Only the plural form takes the count.
                                    var details = inviteStatusListAccepted.Count == 0
                                        ? string.Format(CommonText.ReservationDetailsSplit2NoGolfers, date, time)
                                        : inviteStatusListAccepted.Count == 1
                                        ? string.Format(CommonText.ReservationDetailsSplit2, date, time)
                                        : string.Format(CommonText.ReservationDetailsSplit2Plural, inviteStatusListAccepted.Count, date, time);


                                    var action = GetActionViewOrModify();

                                    UpdateOwnerUi(
                                        title: title,
                                        description: description,
                                        subDescription: CommonText.ReservationSubDescriptionInvite,
                                        items: inviteStatusList,
                                        details: details,
                                        btnTxt: CommonText.ReservationBtnTxtInvite2,
                                        btnExpireEnabled: true,
                                        action: action,
                                        subDescriptionAction: () => ShowHowItWorks());
                                }
                                else
                                {
                                    var totalAvailable = Math.Max(viewManager.MaxInvitesCount - inviteStatusList.Count, 0);

                                    var title = CommonText.ReservationTitlePlay;
                                    var description = string.Empty;

                                    if (totalAvailable == 0)
                                    {
                                        description = CommonText.ReservationDescriptionInvite2Single0;
                                        title = CommonText.ReservationTitlePlayMax;
                                    }
                                    else if (totalAvailable == 1)
                                    {
                                        description = string.Format(CommonText.ReservationDescriptionInvite2Single, totalAvailable);
                                    }
                                    else
                                    {
                                        description = string.Format(CommonText.ReservationDescriptionInvite2Plural, totalAvailable);
                                    }

                                    var action = GetActionViewOrModify();

                                    UpdateOwnerUi(
                                        title: title,
                                        description: description,
                                        items: inviteStatusList,
                                        btnTxt: CommonText.ReservationBtnTxtInvite2,
                                        action: action);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An expired reservation with no invites shows find friends instead of the
                        // invites view.
                        if (Data.IsExpired)
                        {
                            UpdateOwnerUi(
                                title: CommonText.ReservationTitleDefault,
                                description: CommonText.ReservationDescriptionInvite2,
                                subDescription: CommonText.ReservationSubDescriptionInvite,
                                btnTxt: CommonText.ReservationBtnTxtDefault,
                                action: () => ShowFindFriends(),
                                subDescriptionAction: () => ShowHowItWorks());
                        }
                        else if (Data.IsSplitPayment)
                        {
                            // No invites exist yet, so the full MaxInvitesCount is offered.
                            var description = string.Format(CommonText.ReservationDescriptionSplit2Plural, viewManager.MaxInvitesCount);
                            var action = GetActionViewOrModify();

                            UpdateOwnerUi(
                                title: CommonText.ReservationTitleSplit,
                                description: description,
                                subDescription: CommonText.ReservationSubDescriptionInvite,
                                items: inviteStatusList,
                                btnTxt: CommonText.ReservationBtnTxtSplit,
                                btnExpireEnabled: true,
                                action: action,
                                subDescriptionAction: () => ShowHowItWorks());
                        }
                        else
                        {
                            var description = string.Format(CommonText.ReservationDescriptionInvite2Plural2, viewManager.MaxInvitesCount);
                            var action = GetActionViewOrModify();

                            UpdateOwnerUi(
                                title: CommonText.ReservationTitlePlay,
                                description: description,
                                items: inviteStatusList,
                                btnTxt: CommonText.ReservationBtnTxtInvite1,
                                action: action);
                        }
                    }
                }
                else
                {
                    // Built before the branches because every invitee text and action below reads
                    // the inviter's name, initials or profile.
                    InviterProfile = new FriendInviterItem(Data.Inviter, serviceProvider.BitmapPhotoRepository);
                    if (Data.IsExpired)
                    {
                        // Invitee user and expired
                        if (Data.IsSplitPayment)
                        {
                            UpdateInviteeUi(
                                title: CommonText.ReservationTitlePast,
                                description: string.Format(CommonText.ReservationInviteeDescriptionPastSplit, InviterProfile.FullName),
                                details: CommonText.ReservationSubDescriptionPast,
                                initials: InviterProfile.Initials,
                                subDescriptionAction: () => ShowWriteReview(Data.FacilityId, Data.ReviewId),
                                viewProfileAction: () => ShowFriendProfile(InviterProfile.ProfileDetails));
                        }
                        else
                        {
                            UpdateInviteeUi(
                                title: CommonText.ReservationTitlePast,
                                description: string.Format(CommonText.ReservationInviteeDescriptionPast, InviterProfile.FullName),
                                initials: InviterProfile.Initials,
                                viewProfileAction: () => ShowFriendProfile(InviterProfile.ProfileDetails));
                        }
                    }
                    else
                    {
                        // Invitee user and we don't know if they are accepted or declined after the invite
                        if (Data.IsSplitPayment)
                        {
                            var description = string.Format(CommonText.ReservationInviteeDescriptionSplit, InviterProfile.FullName, $"{Data.Date:MMM d}", $"{Data.Date:h:mm tt}");
                            UpdateInviteeUi(
                                title: CommonText.ReservationTitleInviteeSplit,
                                description: description,
                                initials: InviterProfile.Initials,
                                viewProfileAction: () => ShowFriendProfile(InviterProfile.ProfileDetails));
                        }
                        else
                        {
                            var description = string.Format(CommonText.ReservationInviteeDescriptionInvite, InviterProfile.FullName);
                            UpdateInviteeUi(
                                title: CommonText.ReservationTitleInviteeRoundInvite,
                                description: description,
                                initials: InviterProfile.Initials,
                                viewProfileAction: () => ShowFriendProfile(InviterProfile.ProfileDetails));
                        }
                    }
                }

                // The view is notified only after every display property for the chosen branch has
                // been set.
                InvokeActionOnMainThread(() =>
                {
                    viewManager.OnResult();
                });
            }
            catch (AuthenticationRequiredException)
            {
                OnUserNotAuthenticatedError();
            }
            catch (Exception)
            {
                OnUnknownError(null);
            }
            // Runs after both success and either caught error, so the busy indicator is cleared on
            // every handled path.
            IsBusy(false);
        }

        /// <summary>Gets an action to perform depending on whether the logged in user is currently inviting friends.</summary>
        /// <returns>An action to perform depending on whether the logged in user is currently inviting friends.</returns>
        protected virtual Action GetActionViewOrModify()
        {
            // Reads Data and the reservation id when invoked, not when created.
            Action<bool> viewOrModifyAction = (userInteracting) => ViewOrModifyInvites(Data.IsSplitPayment, viewManager.ReservationId, userInteracting);
            // Side effect: on the first call for a split-payment reservation, if the view allows
            // it, the invites view opens at once with isUserInteracting false. The flag is never
            // reset, so this happens at most once per instance, even across repeated loads.
            if (firstTimeShowAuto && Data.IsSplitPayment && viewManager.IsAllowedToShowAutoPopUp)
            {
                firstTimeShowAuto = false;
                viewOrModifyAction?.Invoke(false);
            }

            // The returned button action always passes true, marking the open as user-initiated.
            return () => { viewOrModifyAction?.Invoke(true); };
        }

        /// <summary>Opens the how it works popup.</summary>
        protected virtual void ShowHowItWorks()
        {
            InvokeActionOnMainThread(() => viewManager.ShowHowItWorks());
        }

        /// <summary>Opens the write review form.</summary>
        /// <param name="courseId">The id of the course to review.</param>
        /// <param name="reviewId">The id of the review to display.</param>
        protected virtual void ShowWriteReview(long courseId, long reviewId)
        {
            InvokeActionOnMainThread(() => viewManager.ShowWriteReview(courseId, reviewId));
        }

        /// <summary>Opens the friend's profile.</summary>
        /// <param name="x">The friend's profile details to view.</param>
        protected virtual void ShowFriendProfile(ProfileDetails x)
        {
            InvokeActionOnMainThread(() => viewManager.ShowProfile(x));
        }

        /// <summary>Opens the item details pop-up.</summary>
        /// <param name="obj">The item's data.</param>
        protected virtual void ShowItemDetails(IFriendInviteStatusItem obj)
        {
            // Email invites get no view-profile label; other invites get one.
            var popUp = new FriendDetailPopUp(obj, obj.IsByEmail ? null : CommonText.ViewProfile, CommonText.Close);

            InvokeActionOnMainThread(() => viewManager.ShowItemDetails(popUp));
        }

        /// <summary>Shows the invites view for a not yet created reservation.</summary>
        /// <param name="isSplitPayment">Whether the bill will be paid separately by each golfer.</param>
        /// <param name="reservationId">The identifier for the golf reservation.</param>
        /// <param name="isUserInteracting">Whether the popup should appear or not</param>
        protected virtual void ViewOrModifyInvites(bool isSplitPayment, long reservationId, bool isUserInteracting = true)
        {
            InvokeActionOnMainThread(() => viewManager.ViewOrModifyInvites(isSplitPayment, reservationId, isUserInteracting));
        }

        /// <summary>Opens the find friends screen.</summary>
        protected virtual void ShowFindFriends()
        {
            InvokeActionOnMainThread(() => viewManager.ShowFindFriends());
        }

        /// <summary>Updates the UI for the reservation's owner.</summary>
        /// <param name="title">The view's title text.</param>
        /// <param name="description">The view's description text.</param>
        /// <param name="details">The view's details text.</param>
        /// <param name="items">The friend's invite data.</param>
        /// <param name="subDescription">The view's subDescription text.</param>
        /// <param name="btnTxt">The view's button text.</param>
        /// <param name="btnExpireEnabled">Disables the button once the invite cut-off before the round has passed.</param>
        /// <param name="action">The view's button action.</param>
        /// <param name="subDescriptionAction">The view's subDescription action.</param>
        protected virtual void UpdateOwnerUi(string title = null, string description = null, string subDescription = null, IList<FriendInviteStatusItem> items = null, string details = null, string btnTxt = null, bool btnExpireEnabled = false, Action action = null, Action subDescriptionAction = null)
        {
            Title = title;
            Description = description;
            SubDescription = subDescription;
            Details = details;
            Items = items;
            BtnText = btnTxt;
            ShowTitle = !string.IsNullOrWhiteSpace(Title);
            ShowDescription = !string.IsNullOrWhiteSpace(Description);
            ShowSubDescription = !string.IsNullOrWhiteSpace(SubDescription);
            ShowDetails = !string.IsNullOrWhiteSpace(Details);
            ShowBtn = !string.IsNullOrWhiteSpace(BtnText);
            // A non-null empty list still counts as shown. Only a null list hides it.
            ShowList = items != null;
            ShowInviteeView = false;

            BtnEnabled = true;
            if (btnExpireEnabled)
            {
                // Uses Data, so the reservation must be loaded before a caller passes true. The
                // button stays enabled only while more than InviteBeforeHours remain before the
                // round. Example: with 20 hours and the round 19 hours away, it is disabled. A
                // round in the past gives a negative difference and is always disabled.
                TimeSpan diff = Data.Date - DateTimeOffset.Now;
                // The cut-off comes from the view manager, in hours.
                TimeSpan differenceOf20Hours = TimeSpan.FromHours(viewManager.InviteBeforeHours);
                BtnEnabled = diff > differenceOf20Hours;
            }

            BtnAction = action;
            SubDescriptionAction = subDescriptionAction;
        }

        /// <summary>Updates the UI for a user who has been invited to a reservation.</summary>
        /// <param name="title">The view's title text.</param>
        /// <param name="description">The view's description text.</param>
        /// <param name="details">The view's details text.</param>
        /// <param name="initials">The view's initials text.</param>
        /// <param name="subDescriptionAction">The view's subDescription action.</param>
        /// <param name="viewProfileAction">The view's viewProfile action.</param>
        protected virtual void UpdateInviteeUi(string title = null, string description = null, string details = null, string initials = null, Action subDescriptionAction = null, Action viewProfileAction = null)
        {
            // Calling the owner update first resets every owner field: texts to null, the list
            // hidden and the button hidden. ShowInviteeView must be set after this call because
            // the owner update sets it to false.
            UpdateOwnerUi(title: title);
            InviteeDescription = description;
            InviteeSubDescription = details;
            // Null initials become an empty string so the view always gets a string.
            InviteeInitials = initials ?? string.Empty;
            ShowInviteeView = true;
            ShowInviteeSubDescription = !string.IsNullOrWhiteSpace(details);
            // Set again after the owner update, which cleared it.
            SubDescriptionAction = subDescriptionAction;
            ViewProfileAction = viewProfileAction;
        }

        /// <summary>Gets the round/match description to display, depending on the player parameter.</summary>
        /// <param name="player">The total number of golfers in current reservation.</param>
        /// <returns>The round/match description to display.</returns>
        protected virtual string GetRoundPlayersDescription(int player)
        {
            if (player >= 2 && player <= 4)
            {
                // Indexed by player - 2: 2 gives "Twosome", 3 "Threesome" and 4 "Foursome". Any
                // other count returns an empty string, so the formatted text gets an empty value.
                string[] txts = { "Twosome", "Threesome", "Foursome" };
                return txts[player - 2];
            }

            return string.Empty;
        }

        /// <summary>Handles the 'user not authenticated error' event.</summary>
        protected virtual void OnUserNotAuthenticatedError()
        {
            InvokeActionOnMainThread(() => viewManager.OnUserNotAuthenticatedError());
        }

        /// <summary>Handles the 'on error' event.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The event data.</param>
        protected virtual void OnError(object sender, ResponseErrorEventArgs[] e)
        {
            // Service error details are not used; every service error shows the same generic
            // message.
            OnUnknownError(null);
        }

        /// <summary>Handles an unknown error.</summary>
        /// <param name="ex">The thrown error object.</param>
        protected virtual void OnUnknownError(Exception ex)
        {
            // The exception argument is not read; callers pass null and the same message is always
            // shown.
            InvokeActionOnMainThread(() => viewManager.OnErrorMessage(CommonText.FriendStatusErrorMessage));
        }

        /// <summary>Forwards information about the processing state.</summary>
        /// <param name="isBusy">Whether the form is busy.</param>
        protected virtual void IsBusy(bool isBusy) =>
            InvokeActionOnMainThread(() => viewManager.IsBusy(this, isBusy));

        /// <summary>Invokes the action on the user interface thread.</summary>
        /// <param name="action">An action to perform.</param>
        protected virtual void InvokeActionOnMainThread(Action action) => viewManager.InvokeActionOnMainThread(action);

        /// <summary>Release all resources used by this instance.</summary>
        public virtual void Dispose()
        {
            // Unsubscribing stops the service from calling back into a disposed instance. The
            // caches are cleared again on the way out.
            serviceProvider.InvitePlayService.Error -= OnError;
            InvalidateCache();
        }
    }
}
