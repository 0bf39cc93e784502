using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using CyleRa.Social.ViewModels.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// Represents view model that handle the behavior related to friends providing methods and events to be called and handled by the consumer
    /// </summary>
    public class FriendsViewModel : IDisposable
    {
        /// <summary>
        /// Object of <see cref="IFriendsViewManager"/> responsible for implementing the view interface
        /// </summary>
        protected readonly IFriendsViewManager viewManager;

        /// <summary>
        /// Object of <see cref="IFriendsServiceProvider"/> responsible for providing services that are used in the business logic
        /// </summary>
        protected readonly IFriendsServiceProvider serviceProvider;

        protected int page;
        protected IList<ReservationInviteDetail> currentInvites;
        protected IList<FriendItem> Items;

        protected bool loadInvites;

        protected bool firstTimeShowMaxSelectionMessage;
        protected bool firstTimeShowCannotDeleteMessage;

        /// <summary>
        /// Flag that indicates if the friends view model is currently on select mode.
        /// <para/>
        /// If indicates to load the friends, DO NOT use selecting mode
        /// <para/>
        /// If indicates to load the friends, use selecting mode mode to select friends to be invited to reservation
        /// </summary>
        protected bool isSelecting
        {
            // A SelectionMaxCount of zero means browsing mode; any positive value means selecting
            // invitees.
            get { return viewManager.SelectionMaxCount > 0; }
        }

        /// <summary>
        /// Flag that indicates that the max selection has been reached
        /// </summary>
        protected bool IsFull {  get { return IsReservationFull(); } }

        /// <summary>
        /// Current users profile id
        /// </summary>
        public long? CurrentUserProfileId { get; protected set; }

        /// <summary>
        /// Owner of the friends list being displayed
        /// </summary>
        public ProfileBase FriendListOwner { get; protected set; }

        /// <summary>
        /// Gets the value that indicates if the owner of the friends list is the current user
        /// </summary>
        public bool IsOwnerCurrentUser { 
            // True only when both ids are known and equal.
            get { return CurrentUserProfileId.HasValue && FriendListOwner?.ProfileId != null && CurrentUserProfileId.Value == FriendListOwner.ProfileId; } 
        }

        /// <summary>
        /// Gets the view title to be displayed on the screen
        /// </summary>
        public string ViewTitle {
            get
            {
                var value = string.Empty;

                if (this.isSelecting)
                {
                    if (viewManager.IsSplitPayment) value = CommonText.FriendListTitlePay;
                    else value = CommonText.FriendListTitlePlay;
                }
                else
                {
                    if (this.IsOwnerCurrentUser) value = CommonText.FriendListTitleMyFriends;
                    else if (this.FriendListOwner != null) value = string.Format(CommonText.FriendListTitleTheirFriendsFormat, FriendListOwner.FirstName?.ToPossessive());
                    else value = CommonText.FriendListTitle;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the count of the selected friends
        /// </summary>
        public int SelectedItemsCount => this.SelectedItems?.Count ?? 0;

        /// <summary>
        /// Gets a <see cref="IList{T}"/> containing the selected friends
        /// </summary>
        public IList<FriendItem> SelectedItems => GetSelectedItems();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewManager">The <see cref="IFriendsViewManager"/> object that will implement the view implementation</param>
        /// <param name="serviceProvider">The <see cref="IFriendsServiceProvider"/> object that will implement the services need for the business logic</param>
        public FriendsViewModel(IFriendsViewManager viewManager, IFriendsServiceProvider serviceProvider)
        {
            this.viewManager = viewManager;
            this.serviceProvider = serviceProvider;

            loadInvites = true;

            firstTimeShowMaxSelectionMessage = true;
            firstTimeShowCannotDeleteMessage = true;
        }

        /// <summary>
        /// Initialize the <see cref="FriendsViewModel"/> and do the proper state initializations
        /// </summary>
        public virtual void Initialize()
        {
            // The save button exists only in selection mode and stays disabled until there is a
            // change.
            this.InvokeActionOnMainThread(() => {
                this.viewManager.SetSaveBtnVisibility(this.isSelecting);
                this.viewManager.SetSaveBtnEnable(false);
                this.viewManager.SetToobarVisibility(false);
            
            });

            // Cached profile and service data are cleared before the event handlers are attached.
            this.InvalidateCache();
            this.InitializeServices();
        }

        /// <summary>
        /// Invalidate the cache of the <see cref="FriendsViewModel"/>
        /// </summary>
        protected virtual void InvalidateCache()
        {
            CurrentUserProfileId = null;
            FriendListOwner = null;

            serviceProvider.InvitePlayService.InvalidateCache();
            serviceProvider.FriendRequestService.InvalidateCache();
        }

        /// <summary>
        /// Initialize the services for the the <see cref="FriendsViewModel"/> and hook to the events
        /// </summary>
        protected virtual void InitializeServices()
        {
            serviceProvider.InvitePlayService.Error += OnError;
            serviceProvider.FriendRequestService.Error += OnError;
            serviceProvider.FriendRequestService.FriendListResponse += OnFriendListResponse;
            serviceProvider.FriendRequestService.UserNotAuthenticatedError += OnUserNotAuthenticatedError;
        }

        /// <summary>
        /// Initialize the load of the friends list. Run the business logic synchronously
        /// </summary>
        /// <param name="loadMore">Indicates if it should load more friends, just adding then on top of the current listing</param>
        public virtual void Load(bool loadMore = false)
        {
            this.IsBusy(true);
            // Returns before loading finishes. The list arrives later through
            // OnFriendListResponse.
            Task.Run(() => this.LoadAsync(loadMore)).ContinueWith(t => this.OnError(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Initialize the load of the friends list. Run the business logic asynchronously
        /// </summary>
        /// <param name="loadMore">Indicates if it should load more friends, just adding then on top of the current listing</param>
        public virtual async Task LoadAsync(bool loadMore = false)
        {
            // The owner is resolved first, then the invites are loaded. The friend list is
            // requested last, so the response handler already has currentInvites to preselect
            // from.
            await this.SetFriendListOwnerAsync();
            await this.SetUpSelectionAsync();

            LoadFriends(loadMore);
        }

        /// <summary>
        /// Indicates if all the required friends to fulfill the player count of the reservation have been selected
        /// </summary>
        /// <returns>True if all players have been selected and false if not all players have been selected</returns>
        protected virtual bool IsReservationFull() 
        {
            var playersToSelect = this.currentInvites?.FirstOrDefault()?.ReservationDetail?.Players ?? 0;

            var playersSelected = 0;

            var friends = this.SelectedItems;
            foreach (var friend in friends)
            {
                // A selected StayAndPlay invite alone marks the reservation full.
                if (friend.InviteStatus == ReservationInviteStatus.StayAndPlay)
                {
                    return true;
                }

                if (friend.InviteStatus == ReservationInviteStatus.Accepted)
                {
                    playersSelected++;
                }

                // The reservation counts as full once the accepted selections are one short of
                // Players. For example, with Players 4, three accepted selections make it full.
                // Because the check runs after every selected item, Players 1 is full as soon as
                // any friend is selected. With no invites, Players is 0 and this never matches.
                if (playersToSelect == playersSelected + 1)
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Sets the <see cref="FriendListOwner"/> property asynchronously. Populating it with the current user's profile if not set already
        /// </summary>
        /// <returns></returns>
        protected virtual async Task SetFriendListOwnerAsync()
        {
            try
            {
                if (!CurrentUserProfileId.HasValue)
                {
                    CurrentUserProfileId = await serviceProvider.SocialProfileService.GetSocialProfileId();
                }

                var profileId = viewManager.FriendProfileId ?? CurrentUserProfileId;
        
                // The owner is fetched only once, until InvalidateCache. Failures are swallowed,
                // which leaves the owner null so the title falls back to the generic one.
                this.FriendListOwner = this.FriendListOwner ?? (profileId is null ? null : await serviceProvider.SocialProfileService.GetSocialProfileById(profileId.Value));
            
            }
            catch(Exception) {}
        }

        /// <summary>
        /// Sets up selection for the <see cref="FriendsViewModel"/> selecting forients if so. Sets up selected invites done before
        /// </summary>
        /// <returns></returns>
        protected virtual async Task SetUpSelectionAsync()
        {
            if (isSelecting) 
            {
                var haveChanges = await this.LoadInvitesAsync();
                
                // When the set of invitees changed, the selection is cleared and taken from the
                // server invites again.
                if (haveChanges) 
                {
                    this.ResetSelection();
                }

                // The toolbar is shown only for split payment.
                this.InvokeActionOnMainThread(() => this.viewManager.SetToobarVisibility(this.viewManager.IsSplitPayment));
            }
        }

        /// <summary>
        /// Reset the selection of the selected friends
        /// </summary>
        protected virtual void ResetSelection()
        {
            loadInvites = true;

            if (this.Items != null)
            {
                foreach (var profile in Items)
                {
                    if (profile.IsSelected)
                    {
                        profile.SelectOrDeselect();
                    }
                }
            }

            this.InvokeActionOnMainThread(() => this.viewManager.SetSaveBtnEnable(false));
        }

        /// <summary>
        /// Loads the invites to set up the selection of the <see cref="FriendsViewModel"/> asynchronously
        /// </summary>
        /// <returns>True if the loaded invites differ from the previously loaded invites</returns>
        public virtual async Task<bool> LoadInvitesAsync()
        {
            int num = 1;

            var invites = await serviceProvider.InvitePlayService.GetInvitesByReservationAsync(viewManager.ReservationId, false);

            var loadedInvites = invites?.Items?.OrderBy(invite => invite.InviteId)
                .Select(x =>
                {
                    if(x.InviteeProfile == null)
                    {
                        // We need set invitee profile, in order to invite via email
                        x.InviteeProfile = new ProfileDetails()
                        { 
                            ProfileId = -num++,
                            Email = x.InviteeEmailAddress, 
                            FirstName = x.InviteeEmailAddress
                        };
                    }
                    return x;
                });

            // Loaded invitees, email invites have a unique negative id generated above
            var newProfileIds = loadedInvites?.OrderBy(x => FormattedTextHelper.FormatFullName(x.InviteeProfile, false)).Select(x => x.InviteeProfile.ProfileId).ToList()
                                    ?? new List<long>();
            var currentProfileIds = currentInvites?.Select(x => x.InviteeProfile.ProfileId).ToList()
                                    ?? new List<long>();

            // Enumerable.OrderBy is a stable sort, so the second OrderBy becomes the primary key.
            // The result is grouped Accepted, Declined, NoConfirmation, then any other status,
            // with name order kept inside each group.
            currentInvites = loadedInvites?.OrderBy(x => FormattedTextHelper.FormatFullName(x.InviteeProfile, false))
                .OrderBy(x => x.Status switch
                {
                    ReservationInviteStatus.Accepted => 1,
                    ReservationInviteStatus.Rejected => 2,
                    ReservationInviteStatus.Pending => 3,
                    _ => 4
                })
                .ToList()
                ?? new List<ReservationInviteDetail>();

            // The ids are compared as sets, so a change only in order is not reported as an
            // update.
            var hasUpdates = !new HashSet<long>(newProfileIds).SetEquals(currentProfileIds);

            return hasUpdates;
        }

        /// <summary>
        /// Loads the friends list
        /// </summary>
        /// <param name="loadMore">Indicates if it should load more friends, just adding then on top of the current listing</param>
        public virtual void LoadFriends(bool loadMore = false)
        {
            this.IsBusy(true);

            if (loadMore)
            {
                page++;
            }
            else
            {
                page = 1;
            }

            // The page sent here comes back in the response, where it decides whether to append or
            // replace.
            serviceProvider.FriendRequestService.LoadFriendList(page, viewManager.ResultsPerPage, viewManager.FriendProfileId);
        }

        /// <summary>
        /// Handles the load friends respose once the service return a response
        /// </summary>
        /// <param name="sender">The source of the request</param>
        /// <param name="e">The response as <see cref="PaginationWrapper{ProfileDetails}"/></param>
        protected virtual void OnFriendListResponse(object sender, PaginationWrapper<ProfileDetails> e) 
        {
            // Responses that arrive while the view is hidden are dropped, and the busy state is
            // left as it is.
            if (!this.IsViewVisible()) return;

            try
            {
                Items = Items ?? new List<FriendItem>();
                var profiles = e.Items;
                var loadMore = e.Page > 1;

                // A page above 1 appends to the current items; page 1 replaces them.
                var list = loadMore ? new List<FriendItem>(Items) : new List<FriendItem>();

                // pItem is captured by the callbacks before it is assigned, so each callback acts
                // on the item it belongs to when invoked later.
                var newItems = profiles.Select(x => { FriendItem pItem = null; return pItem = new FriendItem(x, () => OnClick(pItem), () => ShowItemDetails(pItem), () => OnClick(pItem), () => ShowFriendProfile(x), () => GetStatus(pItem), serviceProvider.BitmapPhotoRepository); })
                    .OrderBy(x => x.FullName);

                list.AddRange(newItems);
               
                // May insert invitees at the top and sets every item's invite status.
                list = PreloadSelection(list);

                this.Items = list;
               
                RefreshUi(loadMore);
            }
            catch(Exception ex) 
            { 
                OnError(ex);
            }

            // Clears the busy state after both success and error.
            IsBusy(false);
        }

        /// <summary>
        /// Shows the frind profile 
        /// </summary>
        /// <param name="x">The <see cref="ProfileDetails"/> to show the profile</param>
        protected virtual void ShowFriendProfile(ProfileDetails x)
        {
            this.InvokeActionOnMainThread(() => this.viewManager.ShowProfile(x));
        }

        /// <summary>
        /// Shows the details of the selected friend
        /// </summary>
        /// <param name="obj">The <see cref="IFriendInviteStatusItem"/> to show details about</param>
        protected virtual void ShowItemDetails(IFriendInviteStatusItem obj)
        {
            var popUp = new FriendDetailPopUp(obj, CommonText.Remove, CommonText.Close, Color.Red);
            this.InvokeActionOnMainThread(() => this.viewManager.ShowItemDetails(popUp));
        }

        public virtual void AddFriendEmail(string email)
        {
            // An address already in the list does nothing: no item is added and the save button is
            // not updated.
            var exists = this.Items.Any(x => x.ProfileDetails.Email?.ToLower() == email);
      
            if (!exists)
            {
                var minId = this.Items.Select(x => x.ProfileDetails.ProfileId)
                    .Concat(this.currentInvites?.Select(x => x?.InviteeProfile?.ProfileId ?? 0L) ?? Enumerable.Empty<long>())
                    .DefaultIfEmpty(0L).Min();

                FriendItem pItem = null;
                pItem = new FriendItem(new ProfileDetails()
                {
                    ProfileId = Math.Min(minId, 0L) - 1,
                    Email = email, 
                    FirstName = email
                }, 
                    () => OnClick(pItem), 
                    () => ShowItemDetails(pItem), 
                    () => OnClick(pItem), null, 
                    () => GetStatus(pItem), serviceProvider.BitmapPhotoRepository);

                Items.Insert(0, pItem);

                // The new address is selected only while there is room; otherwise the view is told
                // the selection is full.
                if (this.SelectedItemsCount < this.viewManager.SelectionMaxCount) 
                { 
                    pItem.SelectOrDeselect(); 
                }
                else
                { 
                    this.InvokeActionOnMainThread(() => {
                        this.viewManager.OnSelectedItemsFull();
                        if (this.firstTimeShowMaxSelectionMessage)
                        {
                            // The cannot-select message is shown once per view model, because the
                            // flag is cleared afterwards.
                            this.InvokeActionOnMainThread(() => this.viewManager.ShowErrorCantSelect(CommonText.InviteFriendsCantSelectError1));
                            this.firstTimeShowMaxSelectionMessage = false;
                        }
                    });
                }

                // Save stays enabled only while there are invites to add or revoke.
                this.InvokeActionOnMainThread(() => this.viewManager.SetSaveBtnEnable(this.AnyUpdate()));
                RefreshUi(false);
            }

        }

        protected virtual List<FriendItem> PreloadSelection(List<FriendItem> list)
        {
            if (!this.isSelecting) return list;

            // Retrieve loop condition for split payment or play
            List<ProfileDetails> profileIterableList;
            if (loadInvites) 
            {
                // When first time execution load from current invites
                profileIterableList = this.currentInvites?.Select(x => x.InviteeProfile)?.ToList() ?? 
                                        new List<ProfileDetails>();
            }
            else 
            {
                // Else load from previously selected friends
                profileIterableList = this.SelectedItems?.Select(x => x.ProfileDetails)?.ToList() ?? 
                                        new List<ProfileDetails>();
            }

            // Validate if need to preselect current invites or reselect previous selection
            for (int i=0; i<profileIterableList.Count; i++)
            {
                var profile = profileIterableList[i];

                var friend = list.FirstOrDefault(x => x.ProfileDetails.ProfileId == profile?.ProfileId);
                if (friend ==null)
                {
                    friend = new FriendItem(profile, () => OnClick(friend), () => ShowItemDetails(friend), () => OnClick(friend), () => ShowFriendProfile(profile), () => GetStatus(friend), serviceProvider.BitmapPhotoRepository);
                    // Invitees who are not on the loaded page are added at the top, so every
                    // current invite stays visible and selected.
                    list.Insert(0, friend);
                }

                if (!friend.IsSelected)
                {
                    friend.SelectOrDeselect();

                    // Check status if send to edit or is a friend from a reservation not play
                    if (loadInvites)
                    {
                        // Indexing currentInvites by i relies on profileIterableList having been
                        // built from currentInvites in the same order. That only holds while
                        // loadInvites is true.
                        var invite = currentInvites[i];
                        friend.InviteStatus = invite.Status;
                    }
                }
            }

            // Remove repeated invites
            currentInvites = currentInvites.GroupBy(x => x?.InviteeProfile?.ProfileId).Select(x => x.First()).ToList();
            var invitesDict = currentInvites.ToDictionary(x => x?.InviteeProfile?.ProfileId ?? 0);

            // Assign status to current friends selected
            foreach (var friend in list)
            {
                if (invitesDict.TryGetValue(friend.ProfileDetails.ProfileId, out var invite))
                {
                    friend.InviteStatus = invite.Status;
                }
                else
                {
                    friend.InviteStatus = null;
                }
            }

            RefreshInviteStatus(list);

            // Later loads take the selection from the user's picks rather than the server invites,
            // until ResetSelection sets this flag again.
            loadInvites = false;
            return list;
        }

        /// <summary>
        /// Saves the changes made on the <see cref="FriendsViewModel"/> for the selected friends to invite
        /// </summary>
        public virtual void SaveChanges()
        {
            var selected = SelectedItems;

            var invitesUpdate = GetInvitesUpdate(selected);
            var invitesByEmail = GetInvitesEmailUpdate(selected);
            var revokedInvites = GetRevokedInvites(selected);

            if(invitesUpdate?.Count>0 || revokedInvites?.Count>0 || invitesByEmail?.Count>0) 
            {
                ApplyChanges(invitesUpdate, invitesByEmail, revokedInvites);
            }
        }

        protected virtual void ApplyChanges(List<long> invitesUpdate, List<string> invitesByEmail, List<ReservationInviteDetail> revokedInvites)
        {
            Task.Run(() => ApplyChangesAsync(invitesUpdate, invitesByEmail, revokedInvites));
        }

        protected virtual async Task ApplyChangesAsync(List<long> invitesUpdate, List<string> invitesByEmail, List<ReservationInviteDetail> revokedInvites)
        {
            this.IsBusySpinner(true);

            try
            {
                // Fullness is checked again right before sending, and IsFullException gets its own
                // message.
                if (IsFull) throw new IsFullException();

                var tasks = new List<Task<bool>>();

                if (invitesUpdate?.Count > 0 || invitesByEmail?.Count > 0)
                {
                    Task<bool> setInvitesTask = serviceProvider.InvitePlayService.CreateReservationInviteAsync(viewManager.ReservationId, invitesUpdate, invitesByEmail, viewManager.IsSplitPayment);
                    tasks.Add(setInvitesTask);
                }

                if (revokedInvites?.Count > 0)
                {
                    Task<bool> deleteTask = serviceProvider.InvitePlayService.RevokeReservationInviteByProfileIdAsync(revokedInvites);
                    tasks.Add(deleteTask);
                }

                var results = await Task.WhenAll(tasks.ToArray());

                // Any service call returning false is reported with the generic error message.
                if (results.Any(x => !x)) throw new Exception("Errors");

                this.InvokeActionOnMainThread(() => this.viewManager.ShowSuccessMessage(CommonText.InviteFriendsSuccessMessage));
            }
            catch (IsFullException)
            {
                this.InvokeActionOnMainThread(() => this.viewManager.OnErrorAlertMessage(CommonText.ErrorReservationFull));
            }
            catch (Exception)
            {
                this.InvokeActionOnMainThread(() => this.viewManager.OnErrorAlertMessage(CommonText.ErrorUnknown));
            }
            finally 
            {
                // Reloads whatever the outcome, so the list and the invite statuses reflect the
                // server.
                this.Load();
            }

            this.IsBusySpinner(false);
        }

        /// <summary>
        /// Check if exist any changes on <see cref="FriendsViewModel"/>
        /// </summary>
        public virtual bool AnyUpdate()
        {
            var selected = SelectedItems;

            var invitesUpdate = GetInvitesUpdate(selected);
            var invitesByEmail = GetInvitesEmailUpdate(selected);
            var revokedInvites = GetRevokedInvites(selected);


            return invitesUpdate?.Count > 0 || revokedInvites?.Count > 0 || invitesByEmail?.Count > 0;
        }

        protected virtual List<long> GetInvitesUpdate(IList<FriendItem> selected)
        {
            // Only selected items without an invite status are new invites. Items that already
            // have a status were invited before.
            return selected?.Where(x => !x.InviteStatus.HasValue && !x.IsByEmail).Select(x => x.ProfileDetails.ProfileId).ToList();
        }

        protected virtual List<string> GetInvitesEmailUpdate(IList<FriendItem> selected)
        {
            return selected?.Where(x => !x.InviteStatus.HasValue && x.IsByEmail).Select(x => x.ProfileDetails.Email).ToList();
        }

        protected virtual List<ReservationInviteDetail> GetRevokedInvites(IList<FriendItem> selected)
        {
            var friendsIdsHash = new HashSet<long>(selected.Select(x => x.ProfileDetails.ProfileId));
            // A current invite is revoked when its invitee is no longer selected. Email invites
            // match through the negative ids generated when the invites were loaded.
            return currentInvites?.Where(x => !friendsIdsHash.Contains(x.InviteeProfile.ProfileId)).ToList();
        }

        /// <summary>
        /// Refreshes the invite status icon
        /// </summary>
        /// <param name="list"></param>
        protected virtual void RefreshInviteStatus(List<FriendItem> list)
        {
            // Runs after PreloadSelection has removed duplicate invitees. Without that step, two
            // invites for the same profile would make ToDictionary throw.
            var invitesDict = currentInvites.ToDictionary(x => x?.InviteeProfile?.ProfileId);
            
            foreach (var friend in list)
            {
                if (invitesDict.TryGetValue(friend.ProfileDetails.ProfileId, out var invite))
                {
                    friend.InviteStatus = invite.Status;
                }
                else
                {
                    friend.InviteStatus = null;
                }
            }
        }

        protected virtual void RefreshUi(bool loadingMore)
        {
            var invitesCount = this.currentInvites?.Count > 0;
            var isSplitPayment = this.viewManager.IsSplitPayment;
            // The button reads Modify when invites already exist, and Save otherwise.
            var btnText = invitesCount ? CommonText.ModifyBtn : CommonText.SaveBtn;

            this.InvokeActionOnMainThread(() =>
            {
                this.viewManager.OnResult(Items, loadingMore, btnText);
                this.viewManager.RefreshSelectedItems();
            });
        }

        protected virtual FriendItemStatus GetStatus(FriendItem profile)
        {
            if (this.viewManager.SelectionMaxCount == 0) return FriendItemStatus.Default;
            if (profile.IsSelected) return FriendItemStatus.Selected;
            return FriendItemStatus.CanBeTaggedInvite;
        }

        /// <summary>
        /// Handles the click on a friend by the view
        /// </summary>
        /// <param name="item">The <see cref="ProfileDetails"/> item clicked</param>
        public virtual void OnClick(FriendItem item)
        {
            if (this.viewManager.SelectionMaxCount == 0) 
            {
                this.InvokeActionOnMainThread(() => this.viewManager.ShowProfile(item.ProfileDetails));

            }
            else
            {
                if (CanSelectOrDeselect(item))
                {
                    item.SelectOrDeselect();
                    // The index is looked up after toggling so that the view can redraw just that
                    // row.
                    var index = this.Items.IndexOf(item);

                    this.InvokeActionOnMainThread(() => this.viewManager.UpdateCheckedItemStatus(index));
                }
                else
                {
                    this.InvokeActionOnMainThread(() => this.viewManager.OnSelectedItemsFull());
                }

                this.InvokeActionOnMainThread(() => this.viewManager.SetSaveBtnEnable(this.AnyUpdate()));
            }
        }

        /// <summary>
        /// Checks if a new friend can be selected for split payment or play
        /// </summary>
        /// <param name="item">Current friend to check</param>
        /// <returns>If the friend can be selected</returns>
        protected virtual bool CanSelectOrDeselect(FriendItem item)
        {
            // Validate if it can deselect only when in split payment mode
            if (viewManager.IsSplitPayment 
                && item.InviteStatus == ReservationInviteStatus.Accepted)
            {
                if (firstTimeShowCannotDeleteMessage)
                {
                    this.InvokeActionOnMainThread(() => viewManager.ShowErrorCantSelect(CommonText.InviteFriendsCantSelectError2));
                    firstTimeShowCannotDeleteMessage = false;
                }

                return false;
            }

            var selectedItemsCount = SelectedItemsCount;

            // Validate that is within the max range
            var result = selectedItemsCount < viewManager.SelectionMaxCount || (selectedItemsCount == viewManager.SelectionMaxCount && item.IsSelected);
            
            if (!result)
            {
                if (firstTimeShowMaxSelectionMessage)
                {
                    this.InvokeActionOnMainThread(() => viewManager.ShowErrorCantSelect(CommonText.InviteFriendsCantSelectError1));
                    firstTimeShowMaxSelectionMessage = false;
                }
            }
            else if(IsFull && !item.IsSelected)
            {
                return false;
            }

            return result;
        }

        protected virtual void OnUserNotAuthenticatedError(object sender, EventArgs e)
        {
            if(!IsViewVisible()) return;

            this.InvokeActionOnMainThread(() => viewManager.OnUserNotAuthenticatedError());
        }

        protected virtual void OnError(Exception ex)
        {
            OnError(this, new ResponseErrorEventArgs(ex));
        }

        protected virtual void OnError(object sender, ResponseErrorEventArgs e = null)
        {
            OnError(sender, new ResponseErrorEventArgs[] { e } );
        }

        protected virtual void OnError(object sender, ResponseErrorEventArgs[] e)
        {
            // Errors that arrive while the view is hidden are ignored.
            if(!IsViewVisible()) return;

            IsBusy(false);
            this.InvokeActionOnMainThread(() => viewManager.OnErrorMessage(CommonText.ErrorUnknown));
        }

        /// <summary>
        /// Retrieves the selected friends from the current loaded friends in the <see cref="FriendsViewModel"/>
        /// </summary>
        /// <returns>A list of <see cref="FriendItem"/> on the order they we're selected</returns>
        protected virtual IList<FriendItem> GetSelectedItems()
        {
            // Ordered by selection time, so the list follows the order in which friends were
            // picked.
            return Items?.Where(x => x.IsSelected).OrderBy(x => x.SelectedTimeTicks).ToList() ?? new List<FriendItem>();
        }

        /// <summary>
        /// Sets the busy state in the <see cref="FriendsViewModel"/>
        /// </summary>
        /// <param name="isBusy">The value that indicates if the <see cref="FriendsViewModel"/> is busy</param>
        protected virtual void IsBusy(bool isBusy)
        {

            this.InvokeActionOnMainThread(() => this.viewManager.IsBusy(this, isBusy));

            // Clearing the busy state also hides the fullscreen and spinner indicators.
            if (!isBusy)
            {
                this.IsBusyFullscreen(false);
                this.IsBusySpinner(false);
            }
        }

        /// <summary>
        /// Sets the busy spinner state in the <see cref="FriendsViewModel"/>
        /// </summary>
        /// <param name="isBusy">The value that indicates if the busy spinner should be displayed in the <see cref="FriendsViewModel"/></param>
        protected virtual void IsBusySpinner(bool isBusy) => this.InvokeActionOnMainThread(() => this.viewManager.IsBusySpinner(isBusy));

        /// <summary>
        /// Sets the busy fullscreen state in the <see cref="FriendsViewModel"/>
        /// </summary>
        /// <param name="isBusy">The value that indicates if the busy fullscreen should be displayed in the <see cref="FriendsViewModel"/></param>
        protected virtual void IsBusyFullscreen(bool isBusy) => this.InvokeActionOnMainThread(() => this.viewManager.IsBusyFullscreen(isBusy));

        /// <summary>
        /// Invoke a <see cref="Action"/> asynchronously on the main/ui thread
        /// </summary>
        /// <param name="action">The <see cref="Action"/> to be executed</param>
        protected virtual void InvokeActionOnMainThread(Action action) => this.viewManager.InvokeActionOnMainThread(action);

        /// <summary>
        /// Unbinds events
        /// </summary>
        public void Dispose()
        {
            serviceProvider.InvitePlayService.Error -= OnError;
            serviceProvider.FriendRequestService.Error -= OnError;
            serviceProvider.FriendRequestService.FriendListResponse -= OnFriendListResponse;
            serviceProvider.FriendRequestService.UserNotAuthenticatedError -= OnUserNotAuthenticatedError;

            // Handlers are detached before the caches are cleared, so no late response reaches
            // this instance.
            InvalidateCache();
        }

        /// <summary>
        /// Indicates if the <see cref="IFriendsViewManager"/> implementation is visible
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsViewVisible() => this.WaitOnMainThreadResult(() => viewManager.IsViewVisible);

        /// <summary>
        /// Waits for a synchronous function executed on the main thread
        /// </summary>
        /// <typeparam name="T">The type of the result</typeparam>
        /// <param name="func">The function to be executed on the main thread</param>
        /// <returns>A result of <typeparamref name="T"/></returns>
        protected virtual T WaitOnMainThreadResult<T>(Func<T> func)
        {
            var result = default(T);

            if (func is not null)
            {
                // Waits at most one second for the main thread to run the function. If it has not
                // run by then, the default of T is returned, so IsViewVisible reports false and
                // the callers that check it drop their work.
                Semaphore sem = new Semaphore(0, 1);

                this.InvokeActionOnMainThread(() => {

                    try
                    {
                        result = func();
                    }
                    finally
                    {
                        sem.Release(1);
                    }
                    
                });

                if (sem.WaitOne(TimeSpan.FromSeconds(1)))
                {
                    sem.Dispose();
                }
            }

            return result;
        }
    }
}
