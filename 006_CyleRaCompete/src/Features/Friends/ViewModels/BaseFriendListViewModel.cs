/*
 * Drives a friend-selection list screen. Initialize resolves the services, so it must run before
 * Load, Search or any call that uses them. Load runs LoadAsync on a background task; LoadAsync
 * checks sign-in, fetches recent interactions and the first friend page together, builds header,
 * action and friend rows, and hands them to the view manager on the UI thread. Row taps go through
 * SelectedFriendClick, which toggles entries in SelectedItems; the row builders read that shared
 * list to draw check marks. FullList keeps every loaded friend row so that all rows for one person
 * can be updated together, and guests added by email or from a picked contact become off-platform
 * entries in the same selection.
 */
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Services.Graph.Abstractions.V1.Models.Form;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ScoringEngine.Services;
using CyleRa.Compete.Social.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Social;
using CyleRa.Social.Media;
using CyleRa.Social.ViewModels.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    /// <summary>
    /// Subclasses supply the recent-interactions section and can override row building and
    /// selection handling. ViewManager is BaseViewManager cast with as, so it is null when that
    /// object does not implement IBaseFriendListViewManager.
    /// </summary>
    public abstract class BaseFriendListViewModel : BaseViewModel, IAddInviteByEmail
    {
        /// <summary>
        /// Longest first or family name, in characters, kept from a contact picked in
        /// PromptForContactAsync; it is also exposed as MaxNameLength.
        /// </summary>
        public const int ConstMaxNameLength = 25;
        /// <summary>
        /// Maps a customer GUID to a public profile id and is created on first use by
        /// GetCachedSocialProfileId. A stored null reads the same as a missing key, so such
        /// customers are fetched again the next time.
        /// </summary>
        protected IDictionary<Guid, long?> profileIdBySocialId;

        /// <summary>
        /// Alternates the signed-out handling in LoadAsync: the first signed-out load opens login
        /// and sets this; a second signed-out load navigates back and clears it.
        /// </summary>
        protected bool backFromLogin;

        protected ICustomerFriendsService customerFriendsService;

        protected Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authenticationService;

        protected IBitmapPhotoRepository bitmapPhotoRepository;

        protected ICustomerProfileService profileService;

        protected ICustomerOffPlatformContactService offPlatformContactService;

        protected UserProfile authUser;

        /// <summary>
        /// Checked at the start of PromptForContactAsync, which sets it before dispatching the
        /// picker work and clears it again afterwards.
        /// </summary>
        private bool loadingContacts;

        protected IBaseFriendListViewManager ViewManager => BaseViewManager as IBaseFriendListViewManager;
        /// <summary>
        /// Null means no limit. Otherwise a new pick is refused once SelectedItems.Count reaches
        /// this value, and OnSelectedItemsFull is shown instead.
        /// </summary>
        public int? SelectionLimit { get; set; }
        /// <summary>
        /// Together with IsExtraDataRequired, this decides whether LoadAsync adds the row of
        /// add-guest, scan and share-link buttons.
        /// </summary>
        public bool ShowAddFriendByEmail { get; set; }

        public bool LinkedHandicapEnabled { get; set; }

        /// <summary>
        /// This list always has the updated values.  Making a copy so operations don't share state.
        /// </summary>
        public IList<RecentSocialInteractionProfileEntryBase> SelectedItems { get; private set; }

        /// <summary>
        /// SelectedItems are the current selection accepted by the user.  
        /// SelectedViewItems are a manipulation model of the selection
        /// </summary>
        public IList<CustomerProfileViewItem> SelectedViewItems
        {
            get
            {
                // Builds fresh view items on every read, so changing the returned list does not
                // touch SelectedItems. An unset selection gives an empty list.
                return SelectedItems?
                .Select(x => BuildCustomerProfileViewItem(x))
                .ToList()
                ?? new List<CustomerProfileViewItem>();
            }
        }

        public string Title { get; set; }
        public string PrimaryActionText { get; set; }

        // Search properties
        public bool ShowSearchOption { get; set; }
        public bool IsSearchActive { get; set; }
        public FriendsSearchService FriendSearchService { get; set; }
        /// <summary>
        /// Holds the friend rows built by LoadAsync and LoadMoreAsync, but no headers, action rows
        /// or search results. SelectedUsers scans it to find every row for one person.
        /// </summary>
        protected List<ViewItem> FullList { get; set; }

        /// <summary>
        /// Page size for friend fetches. A page that comes back exactly full is taken as a sign
        /// that more may exist and gets a ViewItemMore row.
        /// </summary>
        public int ItemsPerPage { get; set; } = 20;
        /// <summary>
        /// 1-based index of the last friend page loaded. LoadAsync resets it to 1, and
        /// LoadMoreAsync increments it before each fetch.
        /// </summary>
        protected int currentPage = 1;

        //Guest Invite Properties
        public IAutoFillFromContact AutoFillForm { get; set; }
        public virtual IList<SelectableItem<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender>> GenderList { get; set; }
        public int MaxNameLength => ConstMaxNameLength;

        public BaseFriendListViewModel(IBaseFriendListViewManager viewManager) : base(viewManager)
        {
            // Offers two gender options. Each click only forwards its value to the view through
            // SetGenderSelected, and no selection state is kept here.
            GenderList = new List<SelectableItem<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender>>
                {
                    new SelectableItem<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender>() {
                        Data = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Male,
                        Clickable = true,
                        Enabled = true,
                        Click = () => { SetGenderSelected(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Male); }
                    },
                    new SelectableItem<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender>() {
                        Data = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Female,
                        Clickable = true,
                        Enabled = true,
                        Click = () => { SetGenderSelected(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender.Female); }
                    },
                };
        }

        public virtual void SendFriendSelection()
        {
            // Passes the SelectedItems list object itself to the callback on the UI thread.
            // Nothing happens when no callback is set.
            RunOnUiThread(() =>
            {
                ViewManager.SelectedItemsCallback?.Invoke(SelectedItems);
            });
        }

        public virtual void Initialize()
        {
            // Result caching is on and the minimum query length is two. These services are
            // resolved only here, which is why Initialize must come first.
            FriendSearchService = new FriendsSearchService { CacheResults = true, MinimumQueryLength = 2 };
            customerFriendsService = Locator.Get<ICustomerFriendsService>();
            authenticationService = Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>();
            bitmapPhotoRepository = Locator.Get<IBitmapPhotoRepository>();
            profileService = Locator.Get<ICustomerProfileService>();
            offPlatformContactService = Locator.Get<ICustomerOffPlatformContactService>();

        }

        public string GetGolferPhotoUrl(CustomerProfileSummary customerProfile)
        {
            // A null summary passes a null avatar URI to the repository.
            return bitmapPhotoRepository.GetPhotoWebUrl(customerProfile?.AvatarUri);
        }

        public string GetGolferPhotoUrl(RecentSocialInteractionProfileEntryBase customerProfile)
        {
            // Only on-platform customer entries carry an avatar. Off-platform guests and other
            // entry types pass null to the repository.
            return bitmapPhotoRepository.GetPhotoWebUrl((customerProfile as RecentSocialInteractionCustomerProfileEntry)?.CustomerProfile?.AvatarUri);
        }

        public void SetSelectedItems(IList<RecentSocialInteractionProfileEntryBase> values)
        {
            // Assigns a new list instead of clearing the old one, so a list handed out earlier
            // keeps its contents. The input is copied item by item, and null or empty input leaves
            // an empty selection.
            SelectedItems = new List<RecentSocialInteractionProfileEntryBase>();
            if (values != null && values.Count > 0)
            {
                foreach (var item in values)
                {
                    SelectedItems.Add(item);
                }
            }
        }

        public virtual void Load()
        {
            // The task is not awaited, so errors are handled only inside LoadAsync.
            Task.Run(() => {
                return LoadAsync(true);
            });
        }

        protected virtual async Task LoadAsync(bool showLoading)
        {
            if (showLoading)
            {
                IsLoading = true;
            }
            try
            {
                // Read first because BuildFriendItem copies this flag onto every friend-summary
                // row built below.
                LinkedHandicapEnabled = await LinkedHandicapUtil.IsLinkedHandicapEnabled(null);
                // Keeps any selection already set, for example through SetSelectedItems. An empty
                // list is created only when none exists, so the row builders can check against it.
                SelectedItems = SelectedItems ?? new List<RecentSocialInteractionProfileEntryBase>();

                var isAuthenticated = await authenticationService.IsAuthenticated();
                // On the first signed-out load, login opens. If the user is still signed out on
                // the next load, after returning from login, the screen navigates back instead.
                if (!isAuthenticated)
                {
                    if (!backFromLogin)
                    {
                        backFromLogin = true;
                        RunOnUiThread(ViewManager.ShowLoginView);
                    }
                    else
                    {
                        backFromLogin = false;
                        RunOnUiThread(ViewManager.NavigateBack);
                    }
                    // Reset here because the early return skips the reset at the end of the
                    // method.
                    IsLoading = false;
                    return;
                }

                // Kept for VerifyEmail, which refuses the signed-in user's own address as a guest
                // email.
                authUser = await authenticationService.GetUserProfileAsync(false);

                // A full reload restarts paging, so the next LoadMore asks for page 2.
                currentPage = 1;

                // Recent interactions are limited to 10 entries on page 1 and run in parallel with
                // the first friend page. Both must finish before .Result is read below.
                var recentInteractionsTask = GetSocialInteractionUsersAsync(null, 1, 10);

                var friendsTask = GetFriendListAsync(null, currentPage, ItemsPerPage);
                await Task.WhenAll(new Task[] { recentInteractionsTask, friendsTask });

                // Rebuilt on each load so that SelectedUsers only matches rows that are currently
                // shown.
                FullList = new List<ViewItem>();

                var result = new List<ViewItem>();

                result.Add(new HeaderFriendListItem
                {
                    TitleLabel = TextResource.FriendSelectionCyleRaHeader,
                    Clickable = false,
                    Enabled = false
                });

                // Matched by runtime type, so only that screen type and any subclass of it gets
                // the email card.
                if (this is CompInvitesFriendListViewModel)
                {
                    var addEmailBlock = new AddEmailItem
                    {
                        CardTitle = TextResource.FriendSelectionEmailCardTitle,
                        TitleLabel = TextResource.FriendSelectionEmailItemTitle,
                        ActionLabel = TextResource.FriendSelectionEmailActionItemTitle,
                        Clickable = true,
                        Enabled = true,
                        Click = () =>
                        {
                            AddFriendByEmail();
                        }
                    };

                    result.Add(addEmailBlock);
                }
                // Both this add-guest button and the email card above go through AddFriendByEmail,
                // which enforces SelectionLimit.
                if (ShowAddFriendByEmail && IsExtraDataRequired)
                {
                    var buttonsRow = new AddButtonRow();
                    buttonsRow.Items = new List<ViewItem>();
                    var addGuestButton = new CircleButtonItem
                    {
                        Title = TextResource.AddGuests,
                        Image = ImageIcon.AddGuest,
                        Clickable = true,
                        Enabled = true,
                        Click = () =>
                        {
                            AddFriendByEmail();
                        }
                    };

                    buttonsRow.Items.Add(addGuestButton);

                    var addScanToAdd = new CircleButtonItem
                    {
                        Title = TextResource.ScanToAdd,
                        Image = ImageIcon.QRCode,
                        Clickable = true,
                        Enabled = true,
                        Click = () =>
                        {
                            OpenShareScreen();
                        }
                    };

                    buttonsRow.Items.Add(addScanToAdd);

                    var addShareLink = new CircleButtonItem
                    {
                        Title = TextResource.ShareLink,
                        Image = ImageIcon.ShareLink,
                        Clickable = true,
                        Enabled = true,
                        Click = () =>
                        {
                            // The returned task is not awaited, so the click returns at once.
                            ShareLinkToRoundAsync();
                        }
                    };

                    buttonsRow.Items.Add(addShareLink);

                    result.Add(buttonsRow);
                }


                // Recent rows are added to FullList too. A person in both sections therefore has
                // two rows, and SelectedUsers keeps their check marks in step.
                if (recentInteractionsTask.Result?.Count > 0)
                {
                    result.Add(new HeaderFriendListItem
                    {
                        TitleLabel = TextResource.FriendSelectionRecentHeader,
                        Clickable = false,
                        Enabled = false
                    });



                    var recentInteractions = recentInteractionsTask.Result?
                        .Select(x => BuildFriendItem(x))
                        .ToList()
                        ?? new List<CustomerProfileViewItem>();

                    FullList.AddRange(recentInteractions);

                    result.AddRange(recentInteractions);
                }

                if (friendsTask.Result?.Count > 0)
                {
                    result.Add(new HeaderFriendListItem
                    {
                        TitleLabel = TextResource.FriendSelectionAllHeader,
                        Clickable = false,
                        Enabled = false
                    });

                    var friendList = friendsTask.Result?
                      .Select(x => BuildFriendItem(x))
                      .ToList()
                      ?? new List<CustomerProfileViewItem>();

                    result.AddRange(friendList);

                    // Example: with ItemsPerPage 20, a page of exactly 20 friends adds a
                    // ViewItemMore row, and a page of 19 does not. A last page of exactly 20 still
                    // shows the row, and the next LoadMore brings no rows.
                    if (friendList.Count == ItemsPerPage)
                    {
                        result.Add(new ViewItemMore());
                    }

                    FullList.AddRange(friendList);
                }

                // The main header is always first, so two rows or fewer means at most one action
                // row and no friend sections. When both the email card and the button row are
                // present the count is already 3, and no empty message is added.
                if (result.Count <= 2)
                {
                    result.Add(new EmptyFriendListMessageItem
                    {
                        Title = CommonText.FriendRequestEmptyTitle2,
                        SubTitle = CommonText.FriendRequestEmptySubtitle2,
                        ActionLabel = CommonText.FriendRequestEmptyTextBtn,
                        Click = () => ShowFindFriends()
                    });
                }

                // Rows reach the view on the UI thread through the overridable LoadItems.
                RunOnUiThread(() =>
                {
                    LoadItems(result);
                });
            }
            catch (Exception e)
            {
                // Errors from any step above go to HandleError, and IsLoading is still reset after
                // it.
                HandleError(e);
            }
            IsLoading = false;
        }

        /// <summary>
        /// Supplies the recent-interactions section. LoadAsync calls it with no filter, page 1 and
        /// 10 items.
        /// </summary>
        protected abstract Task<List<RecentSocialInteractionProfileEntryBase>> GetSocialInteractionUsersAsync(string filter, int currentPage, int itemsPerPage);

        protected virtual async Task<List<CustomerProfileSummary>> GetFriendListAsync(string filter, int currentPage, int itemsPerPage)
        {
            try
            {
                // A null page or null Items gives an empty list.
                var friendsPaged = await customerFriendsService.GetFriendsAsync(filter, currentPage, itemsPerPage);
                var friends = friendsPaged?.Items?.ToList() ?? new List<CustomerProfileSummary>();

                foreach (var friend in friends)
                {
                    // A handicap value is kept only when the provider id is 3. For any other
                    // provider the value is set to 0 on the returned objects, and friends with no
                    // primary handicap are left unchanged.
                    if (friend.PrimaryHandicap != null)
                    {
                        if (friend.PrimaryHandicap.HandicapProviderId != 3)
                        {
                            friend.PrimaryHandicap.HandicapValue = 0.0f;
                        }
                    }
                }

                return friends;
            }
            catch (Exception e)
            {
                // On failure the error is reported and an empty list is returned, so callers show
                // no friend rows instead of failing.
                HandleError(e);
            }

            return new List<CustomerProfileSummary>();
        }

        protected virtual void LoadItems(List<ViewItem> result)
        {
            ViewManager.LoadItems(result);
        }

        public void LoadMore()
        {
            // Runs in the background without being awaited, like Load.
            Task.Run(LoadMoreAsync);
        }

        protected async Task LoadMoreAsync()
        {
            IsLoading = true;
            try
            {
                // Incremented before the fetch. GetFriendListAsync catches its own errors and
                // returns an empty list, in which case no rows and no ViewItemMore row are
                // appended.
                currentPage++;
                var friends = await GetFriendListAsync(null, currentPage, ItemsPerPage);
                var friendList = friends?.Select(x => BuildFriendItem(x)).ToList() ?? new List<CustomerProfileViewItem>();

                var result = new List<ViewItem>();

                result.AddRange(friendList);

                if (friendList.Count == ItemsPerPage)
                {
                    result.Add(new ViewItemMore());
                }

                // Appended so that SelectedUsers also finds rows from later pages.
                FullList.AddRange(friendList);

                RunOnUiThread(() =>
                {
                    // Only the new page is sent, plus a ViewItemMore row when that page came back
                    // full.
                    ViewManager.LoadMoreItems(result);
                });
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            IsLoading = false;
        }

        public void Search(string searchText)
        {
            Task.Run(() => {
                return SearchAsync(searchText);
            });
        }

        protected virtual async Task SearchAsync(string searchText)
        {
            // Set before the query, so a pick made from the results clears the search and reloads
            // the list (see SelectedFriendClick).
            IsSearchActive = true;

            // The fetch is passed to the search service as a delegate and asks for up to 40
            // matching friends on page 1.
            var friends = await FriendSearchService.SearchAsync(searchText, async () =>
            {
                return await GetFriendListAsync(searchText, 1, 40);
            });

            // Search results replace the shown list but are not added to FullList, so
            // SelectedUsers does not see these rows.
            var result = new List<ViewItem>();

            if (friends.Count > 0)
            {
                result.Add(new HeaderFriendListItem
                {
                    TitleLabel = TextResource.FriendSelectionAllHeader,
                    Clickable = false,
                    Enabled = false
                });

                var friendList = friends?
                    .Select(x => BuildFriendItem(x)).ToList()
                    ?? new List<CustomerProfileViewItem>();

                result.AddRange(friendList);
            }
            else
            {
                // When nothing matches, a single header carrying the empty-search message is
                // shown.
                result.Add(new HeaderFriendListItem
                {
                    TitleLabel = TextResource.FriendSelectionEmptySearchMessage,
                    Clickable = false,
                    Enabled = false
                });
            }


            RunOnUiThread(() =>
            {
                LoadItems(result);
            });
        }
        public void ClearSearch()
        {
            // Reloads without the loading indicator. This restores the recent and friend sections
            // and resets paging to page 1.
            IsSearchActive = false;
            Task.Run(() => {
                return LoadAsync(false);
            });
        }

        protected virtual void AddFriendByEmail()
        {
            // Same limit rule as selecting a friend. Example: with a limit of 4 and 3 selected,
            // the email form opens; with 4 selected, OnSelectedItemsFull is shown.
            if (SelectionLimit == null || SelectedItems.Count < SelectionLimit)
            {
                RunOnUiThread(ViewManager.ShowAddNewInviteByEmail);
            }
            else
            {
                RunOnUiThread(ViewManager.OnSelectedItemsFull);
            }

        }

        protected virtual void OpenShareScreen()
        {
            RunOnUiThread(ViewManager.ShowShareScreen);
        }

        protected async Task ShareLinkToRoundAsync()
        {
            // If the current round's outing exists and is not public, it is toggled public before
            // the join URL is requested.
            var roundGame = await Locator.Get<RoundScoringService>().GetRoundGame(false);
            if (roundGame?.GolfOuting != null && !roundGame.GolfOuting.AllowPublicAccess)
            {
                await OutingsUtil.ToggleRoundPublicAsync();
            }

            string url = await DeepLinkUtil.GetJoinUrlAsync();
            if (string.IsNullOrWhiteSpace(url))
            {
                HandleError(new Exception());
            }

            ViewManager.ShareLink(url);
        }

        protected void ShowFindFriends()
        {
            RunOnUiThread(ViewManager.ShowFindFriends);
        }

        // Item Builders

        CustomerProfileViewItem BuildCustomerProfileViewItem(RecentSocialInteractionProfileEntryBase customer)
        {
            // Builds rows for the selection summary. They carry no check decoration, and a tap
            // opens the detail popup instead of toggling selection.
            var customerProfileItem = new CustomerProfileViewItem
            {
                UserPhotoUrl = GetGolferPhotoUrl(customer),
                Data = customer,
                Clickable = true,
                Enabled = true,
                Click = () =>
                {
                    ShowCustomerProfileDialog(customer);
                }
            };


            return customerProfileItem;
        }

        void ShowCustomerProfileDialog(RecentSocialInteractionProfileEntryBase customer)
        {
            // Every entry gets a Remove action, which runs after the popup closes and calls
            // DeleteItemSelected.
            var viewItem = new CustomerProfileDetailViewItem
            {
                UserPhotoUrl = GetGolferPhotoUrl(customer),
                Data = customer,
                SecondaryAction = new ConditionalAction
                {
                    PrimaryAction = () => DeleteItemSelected(customer),
                    IsPerformAfterClose = true
                },
                SecondaryText = "Remove"
            };

            // On-platform customers get a Profile action, which runs without waiting for the popup
            // to close. The same action is also set as ShowCustomerProfileAction.
            var recentCustomer = customer as RecentSocialInteractionCustomerProfileEntry;
            if (recentCustomer is not null)
            {
                var primaryAction = new ConditionalAction
                {
                    PrimaryAction = () => ShowProfileDetail(recentCustomer.CustomerProfile),
                    IsPerformAfterClose = false
                };

                viewItem.PrimaryAction = primaryAction;
                viewItem.ShowCustomerProfileAction = primaryAction;

                viewItem.PrimaryText = "Profile";
            }
            else
            {
                // Off-platform guests get Modify, which opens the invite form for that entry. Any
                // other entry type has only Remove.
                var offPlatformCustomer = customer as RecentSocialInteractionOffPlatformContactProfileEntry;
                if (offPlatformCustomer is not null)
                {
                    viewItem.PrimaryAction = new ConditionalAction
                    {
                        PrimaryAction = () => ViewManager.ShowModifyInviteByEmail(offPlatformCustomer),
                        IsPerformAfterClose = true
                    };
                    viewItem.PrimaryText = "Modify";
                }
            }
            RunOnUiThread(() => ViewManager.ShowPopupFriendDetail(viewItem));
        }

        protected long? GetCachedSocialProfileId(Guid customerId)
        {
            if (profileIdBySocialId == null)
            {
                profileIdBySocialId = new Dictionary<Guid, long?>();
            }
            // TryGetValue leaves profileId null on a miss, so callers cannot tell a missing key
            // from a stored null.
            profileIdBySocialId.TryGetValue(customerId, out var profileId);

            return profileId;
        }

        protected virtual void ShowProfileDetail(CustomerBase customer)
        {
            Task.Run(async () =>
            {
                IsLoading = true;
                try
                {
                    var customerId = customer.CustomerId;

                    // A cached id skips the network call. Example: opening the same friend's
                    // profile twice fetches it once, provided the first fetch returned a profile
                    // id.
                    var profileId = GetCachedSocialProfileId(customerId);
                    if (profileId is null)
                    {
                        var profile = await profileService.GetCustomerProfileAsync(customerId.ToString());
                        // A profile without ProfileId is cached as null, and no public profile is
                        // shown.
                        profileId = profile.ProfileId.HasValue ? (long?)profile.ProfileId.Value : null;
                        profileIdBySocialId[customerId] = profileId;
                    }

                    if (profileId is not null)
                    {
                        RunOnUiThread(() => ViewManager.ShowPublicProfile(profileId.Value));
                    }
                }
                catch (Exception e)
                {
                    HandleError(e);
                }
                IsLoading = false;
            });
        }

        private void DeleteItemSelected(RecentSocialInteractionProfileEntryBase customer)
        {
            // List.Remove matches by the entry's Equals. The customer passed here comes from the
            // popup, which was built from the entry stored in the selection.
            SelectedItems.Remove(customer);

            RunOnUiThread(() => ViewManager.UnselectedItem(customer));

            // Only on-platform customers have their duplicate rows in FullList unchecked here,
            // matched by CustomerId.
            if (customer is RecentSocialInteractionCustomerProfileEntry recentCustomer)
            {
                var users = SelectedUsers(recentCustomer);
                foreach (var user in users)
                {
                    user.Decoration = ViewItem.DecorationStyle.Unchecked;
                }

                RunOnUiThread(() => ViewManager.UpdateItemsRow(users));
            }
            // The footer refresh is queued after the row updates.
            RunOnUiThread(ViewManager.RefreshFooterView);
        }

        protected virtual CustomerProfileViewItem BuildFriendItem(RecentSocialInteractionProfileEntryBase entry)
        {
            var isChecked = false;
            if (entry is RecentSocialInteractionCustomerProfileEntry profileEntry)
            {
                // A row is checked when any selected on-platform entry has the same CustomerId.
                // Because the match is by id rather than by reference, checks stay correct after a
                // reload creates new entry objects.
                isChecked = SelectedItems?.Any(x => x is RecentSocialInteractionCustomerProfileEntry recent && recent.CustomerProfile.CustomerId == profileEntry.CustomerProfile.CustomerId) ?? false;
            }
            else if (entry is RecentSocialInteractionOffPlatformContactProfileEntry offPlatform)
            {
                // Off-platform rows match on OffPlatformContactId, and any other entry type stays
                // unchecked.
                isChecked = SelectedItems?.Any(x => x is RecentSocialInteractionOffPlatformContactProfileEntry nonapp && nonapp.OffPlatformContact.OffPlatformContactId == offPlatform.OffPlatformContact.OffPlatformContactId) ?? false;
            }

            var decoration = (isChecked ? ViewItem.DecorationStyle.Checked : ViewItem.DecorationStyle.Unchecked);
            var item = new CustomerProfileViewItem
            {
                UserPhotoUrl = GetGolferPhotoUrl(entry),
                Data = entry,
                Clickable = true,
                Enabled = true,
                Decoration = decoration
            };
            // Click is assigned after construction because the lambda needs the item itself.
            item.Click = () =>
            {
                SelectedFriendClick(item);
            };

            return item;
        }
        protected virtual CustomerProfileViewItem BuildFriendItem(CustomerProfileSummary entry)
        {
            var isChecked = SelectedItems?.Any(x => x is RecentSocialInteractionCustomerProfileEntry recent && recent.CustomerProfile.CustomerId == entry.CustomerId) ?? false;

            var decoration = (isChecked ? ViewItem.DecorationStyle.Checked : ViewItem.DecorationStyle.Unchecked);
            // Each friend summary is wrapped in a new customer entry, so selection and
            // SelectedUsers treat it like a recent-interaction entry.
            var item = new CustomerProfileViewItem
            {
                UserPhotoUrl = GetGolferPhotoUrl(entry),
                Data = new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = entry },
                Clickable = true,
                Enabled = true,
                Decoration = decoration
            };
            // Only rows built from summaries get the linked-handicap flag. Rows built by the
            // overload above leave it at its default.
            item.LinkedHandicapEnabled = LinkedHandicapEnabled;
            item.Click = () =>
            {
                SelectedFriendClick(item);
            };

            return item;
        }

        protected virtual void SelectedFriendClick(CustomerProfileViewItem item)
        {
            RecentSocialInteractionProfileEntryBase itemFound = null;
            // These are the other on-screen rows for the same person, not the selection. They are
            // checked and unchecked together with the tapped row.
            var selectedItems = new List<CustomerProfileViewItem>();

            var entry = item.Data;

            if (entry is RecentSocialInteractionCustomerProfileEntry customer)
            {
                // For a customer, an existing pick is found by CustomerId, and every FullList row
                // for that customer is collected.
                itemFound = SelectedItems?.FirstOrDefault(x => x is RecentSocialInteractionCustomerProfileEntry nonapp && nonapp.CustomerProfile.CustomerId.Equals(customer.CustomerProfile.CustomerId));
                selectedItems = SelectedUsers(customer);
            }
            else
            {
                entry = item.Data;
                if (entry is RecentSocialInteractionOffPlatformContactProfileEntry offPlatform)
                {
                    // For a guest, the match is by OffPlatformContactId. No other rows are
                    // collected, so selectedItems stays empty on this path.
                    itemFound = SelectedItems?.FirstOrDefault(x => x is RecentSocialInteractionOffPlatformContactProfileEntry nonapp && nonapp.OffPlatformContact.OffPlatformContactId == offPlatform.OffPlatformContact.OffPlatformContactId);
                    if (itemFound is null)
                    {
                        // When no entry with the same off-platform contact id is selected, a
                        // selected guest with the same first and last name counts as the same
                        // person. A missing name only matches another missing name.
                        var existingOffPlatformContact = SelectedItems?.FirstOrDefault(y => (y is RecentSocialInteractionOffPlatformContactProfileEntry nonApp2 &&
                                                                                            string.Equals(nonApp2.OffPlatformContact.FirstName, offPlatform.OffPlatformContact.FirstName) &&
                                                                                            string.Equals(nonApp2.OffPlatformContact.LastName, offPlatform.OffPlatformContact.LastName)));

                        if (existingOffPlatformContact is not null &&
                            existingOffPlatformContact is RecentSocialInteractionOffPlatformContactProfileEntry existingOffPlatform)
                        {
                            // If a selected guest has the same first and last name, the tapped
                            // entry replaces it when the selected one has no email or the tapped
                            // one has an email. The removal leaves itemFound null, so the add path
                            // below runs. If the selected guest has an email and the tapped one
                            // does not, the tapped row is only marked checked and the selection is
                            // unchanged.
                            if (string.IsNullOrWhiteSpace(existingOffPlatform.OffPlatformContact.EmailAddress) ||
                                !string.IsNullOrWhiteSpace(offPlatform.OffPlatformContact.EmailAddress))
                            {
                                SelectedItems.Remove(existingOffPlatformContact);
                            }
                            else
                            {
                                item.SetCheckedDecoration(true);
                                RunOnUiThread(ViewManager.RefreshSelectionLabel);
                                RunOnUiThread(() => ViewManager.UpdateItemRow(item));
                                RunOnUiThread(() => ViewManager.UpdateItemsRow(selectedItems));
                                return;
                            }
                        }
                    }
                }
            }

            // If the entry is not yet selected, it is added while under SelectionLimit, and the
            // tapped row and its duplicates are checked. If it is already selected, it is removed
            // and they are all unchecked.
            if (itemFound is null)
            {
                if (SelectionLimit == null || SelectedItems.Count < SelectionLimit)
                {
                    item.SetCheckedDecoration(true);
                    foreach (var selected in selectedItems)
                    {
                        selected.SetCheckedDecoration(true);
                    }

                    var userItem = new CustomerProfileViewItem
                    {
                        UserPhotoUrl = GetGolferPhotoUrl(item.Data),
                        Data = item.Data,
                        Clickable = true,
                        Enabled = true,
                        Click = () =>
                        {
                            ShowCustomerProfileDialog(item.Data);
                        }
                    };
                    // The stored entry is item.Data; for summary rows this is the wrapper made in
                    // BuildFriendItem. The userItem view item itself is not kept.
                    SelectedItems.Add(userItem.Data);
                }
                else
                {
                    RunOnUiThread(ViewManager.OnSelectedItemsFull);
                }

            }
            else
            {
                SelectedItems.Remove(itemFound);
                item.SetCheckedDecoration(false);
                foreach (var selected in selectedItems)
                {
                    selected.SetCheckedDecoration(false);
                }
            }

            RunOnUiThread(ViewManager.RefreshSelectionLabel);
            // After a pick from search results, the search field is cleared and the full list
            // reloads, redrawing checks from SelectedItems. Otherwise only the changed rows are
            // updated.
            if (IsSearchActive)
            {
                RunOnUiThread(ViewManager.ClearSearchField);
                ClearSearch();
            }
            else
            {
                RunOnUiThread(() => ViewManager.UpdateItemRow(item));
                RunOnUiThread(() => ViewManager.UpdateItemsRow(selectedItems));
            }
        }

        /// <summary>
        /// Returns a list of all ViewItem of the given entry
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        protected virtual List<CustomerProfileViewItem> SelectedUsers(RecentSocialInteractionCustomerProfileEntry entry)
        {
            // Matching is by CustomerId, so both the recent row and the all-friends row for one
            // person are returned. Only FullList rows are searched, so search-result rows are
            // never included.
            var recentItems = new List<CustomerProfileViewItem>();
            foreach (var entry2 in FullList)
            {
                if (entry2 is CustomerProfileViewItem customerProfile &&
                    customerProfile.Data is RecentSocialInteractionCustomerProfileEntry recent &&
                    recent.CustomerProfile.CustomerId.Equals(entry.CustomerProfile.CustomerId))
                {
                    recentItems.Add(entry2 as CustomerProfileViewItem);
                }
            }

            return recentItems;
        }

        protected virtual List<CustomerProfileViewItem> SelectedUsers(RecentSocialInteractionOffPlatformContactProfileEntry entry)
        {
            var recentItems = new List<CustomerProfileViewItem>();
            foreach (var entry2 in FullList)
            {
                if (entry2 is CustomerProfileViewItem customerProfile &&
                    customerProfile.Data is RecentSocialInteractionOffPlatformContactProfileEntry recent &&
                    recent.OffPlatformContact.OffPlatformContactId.Equals(entry.OffPlatformContact.OffPlatformContactId))
                {
                    // Each matching row's Data is replaced with the given entry, so those rows
                    // reflect edits made to that guest.
                    customerProfile.Data = entry;
                    recentItems.Add(entry2 as CustomerProfileViewItem);
                }
            }

            return recentItems;
        }

        #region Guest Invite Methods
        /// <summary>
        /// When overridden to false, a guest needs only an email. The email is copied into
        /// FirstName, and LoadAsync leaves out the guest, scan and share-link button row.
        /// </summary>
        public virtual bool IsExtraDataRequired => true;
        public virtual string GuestInviteSectionTitle => TextResource.GuestInviteSectionTitle;
        public virtual string GuestInviteSectionModifyTitle => TextResource.GuestInviteSectionModifyTitle;
        public virtual string GuestInviteSectionDescription => TextResource.GuestInviteSectionDescription;
        public virtual string GuestInviteSectionActionTitle => TextResource.GuestInviteSectionActionTitle;
        public bool IsLinkedHandicapEnabled => LinkedHandicapEnabled;

        /// <summary>
        /// Builds an off-platform guest with no OffPlatformContactId set, adds it to SelectedItems
        /// and queues a row update. No SelectionLimit check is made here; AddFriendByEmail checks
        /// the limit before opening the form.
        /// </summary>
        public void AddNewInviteByEmail(string email, string name = null, string lastName = null, float hcp = 0, CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender? gender = null)
        {
            var guestProfile = new RecentSocialInteractionOffPlatformContactProfileEntry
            {
                OffPlatformContact = new CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact
                {
                    EmailAddress = email,
                    FirstName = name,
                    LastName = lastName,
                    Handicap = (decimal?)hcp
                }
            };

            // Without a given gender, the contact keeps its default gender.
            if (gender != null)
            {
                guestProfile.OffPlatformContact.Gender = gender.Value;
            }

            if (!IsExtraDataRequired)
            {
                guestProfile.OffPlatformContact.FirstName = guestProfile.OffPlatformContact.EmailAddress;
            }

            var guestItem = new CustomerProfileViewItem
            {
                Data = guestProfile,
                Clickable = true,
                Click = () => ShowCustomerProfileDialog(guestProfile)
            };

            // No same-email or same-name check happens here; VerifyEmail and VerifyName provide
            // those checks.
            SelectedItems.Add(guestItem.Data);

            RunOnUiThread(ViewManager.RefreshSelectionLabel);
            RunOnUiThread(() => ViewManager.UpdateItemRow(guestItem));
        }

        public void ModifiedInviteByEmail(RecentSocialInteractionOffPlatformContactProfileEntry item)
        {
            // Email-only guests just copy the email into FirstName, locally. With extra data, a
            // guest that has a non-zero OffPlatformContactId is also updated on the server in the
            // background; guests without one are changed only locally.
            if (!IsExtraDataRequired)
            {
                item.OffPlatformContact.FirstName = item.OffPlatformContact.EmailAddress;
            }
            else
                if (item.OffPlatformContact.OffPlatformContactId != default(int))
            {
                Task.Run(async () =>
                {
                    await UpdateOffPlatformContactAsync(item);
                });
            }

            RunOnUiThread(() => ViewManager.RefreshFooterView());

            // FullList rows for this guest get the edited entry as their Data and are redrawn.
            var users = SelectedUsers(item);
            RunOnUiThread(() => ViewManager.UpdateItemsRow(users));
        }

        public void SetGenderSelected(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender gender)
        {
            RunOnUiThread(() => ViewManager.RefreshSelectedGender(gender));
        }

        public virtual bool VerifyEmail(string email, RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            // A blank email passes. Otherwise the email must differ from the signed-in user's
            // email (the input is trimmed only for this check) and from any other selected guest's
            // email, both ignoring case. The guest being edited is excluded, so re-saving its own
            // unchanged email passes.
            if (!string.IsNullOrWhiteSpace(email))
            {
                if (authUser != null && email.Trim().Equals(authUser.EmailAddress, StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
                // Comparing with != true also returns true when SelectedItems is null.
                return SelectedItems?.Any(x =>
                x != guest &&
                string.Equals((x as RecentSocialInteractionOffPlatformContactProfileEntry)?.OffPlatformContact.EmailAddress, email, StringComparison.InvariantCultureIgnoreCase)) != true;
            }

            return true;
        }

        public virtual bool VerifyName(string name, RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            // Both names are lowercased, and the guest's side comes from GetName. Example: a name
            // that differs from another selected guest's name only in letter case fails, while the
            // guest being edited is skipped.
            return SelectedItems?.Any(x =>
            x is RecentSocialInteractionOffPlatformContactProfileEntry offPlatform &&
            offPlatform.OffPlatformContact.GetName().ToLower().Equals(name.ToLower())
            && x != guest) != true;
        }

        public virtual async Task PromptForContactAsync()
        {
            // Returns at once if a picker run is already marked as in progress.
            if (loadingContacts)
            {
                return;
            }

            // Without a form to fill there is nowhere to put the contact, so the picker is not
            // opened.
            if (AutoFillForm == null)
            {
                Console.WriteLine("AutoFillForm was not initialized / is currently null.  Contact picker will not be opened");
                return;
            }

            loadingContacts = true;
            RunOnUiThread(async () =>
            {

                try
                {
                    //Verify we have access to contact list
                    var hasPermission = await HasContactPermissionAsync();
                    // Asks once when permission is missing, then checks again. A second refusal
                    // shows an alert whose action opens the app settings through the form.
                    if (!hasPermission)
                    {
                        await PromptForContactPermissionAsync();
                        hasPermission = await HasContactPermissionAsync();
                        if (!hasPermission)
                        {
                            loadingContacts = false;
                            var builder = new Alert.Builder();
                            builder.SetTitle("Contact Permission Error");
                            builder.SetMessage("We don't seem to have permission to invite a guest from your contact list.  Please go into your settings app and update your permissions");
                            builder.AddAction("Open App Settings", AlertActionStyle.Default, new Action<AlertAction>((AlertAction x) =>
                            {
                                RunOnUiThread(() =>
                                {
                                    AutoFillForm.OpenAppSettings();
                                });
                            }));
                            builder.AddAction("Close", AlertActionStyle.Cancel, null);
                            var alert = builder.Build();
                            Alerts.Util.AlertUtil.PresentAlert(alert);


                            return;
                        }
                    }

                    // The platform contact picker returns null when the user backs out without
                    // choosing.
                    var contactFromOs = await global::Microsoft.Maui.ApplicationModel.Communication.Contacts.PickContactAsync();

                    if (contactFromOs == null)
                    {
                        Console.WriteLine("Contact was null, user may not have selected a contact");
                        loadingContacts = false;
                        return;
                    }

                    // Names longer than MaxNameLength are cut to that length. Example: a
                    // 30-character given name keeps its first 25 characters.
                    if (contactFromOs.GivenName?.Length > MaxNameLength)
                    {
                        contactFromOs.GivenName = contactFromOs.GivenName?.Substring(0, MaxNameLength);
                    }
                    if (contactFromOs.FamilyName?.Length > MaxNameLength)
                    {
                        contactFromOs.FamilyName = contactFromOs.FamilyName?.Substring(0, MaxNameLength);
                    }

                    AutoFillForm.AutoFillFromContact(contactFromOs);

                }
                catch (Exception ex)
                {
                    // Permission or picker failures are only logged, and the form is left as it
                    // was.
                    Console.WriteLine("[ERROR] Exception thrown when opening contact list:  " + ex.Message);
                    //Something went wrong on the pick contact screen
                }
            });
            loadingContacts = false;
        }

        public virtual async Task PromptForContactPermissionAsync()
        {
            try
            {
                // The returned status is not used; callers check again through
                // HasContactPermissionAsync.
                var contactStatus = await global::Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<global::Microsoft.Maui.ApplicationModel.Permissions.ContactsRead>();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR] Exception thrown when requesting contact permissions:  " + ex.Message);
            }
        }
        public virtual async Task<bool> HasContactPermissionAsync()
        {
            try
            {
                // The form's native check comes first. Only when it reports no permission is the
                // ContactsRead status read, and only Granted counts. Any exception, including one
                // from a null AutoFillForm, results in false.
                if (AutoFillForm.ValidateContactPermissionNativeOs())
                {
                    return true;
                }
                var contactStatus = await global::Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<global::Microsoft.Maui.ApplicationModel.Permissions.ContactsRead>();
                return contactStatus == global::Microsoft.Maui.ApplicationModel.PermissionStatus.Granted;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR] Exception checking contact permissions:  " + ex.Message);
                return false;
            }
        }
        public virtual void PromptForContact()
        {
            // The task is not awaited, so this returns before the picker opens.
            PromptForContactAsync();
        }

        protected async Task UpdateOffPlatformContactAsync(RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            try
            {
                // Sends every editable field, changed or not, for the guest's
                // OffPlatformContactId. Any exception from the update is caught and dropped, so
                // the background task in ModifiedInviteByEmail finishes without an error.
                var updateOffPlatformCustomer = new UpdateOffPlatformContactRequest
                {
                    EmailAddress = guest.OffPlatformContact.EmailAddress,
                    FirstName = guest.OffPlatformContact.FirstName,
                    LastName = guest.OffPlatformContact.LastName,
                    Gender = guest.OffPlatformContact.Gender,
                    Handicap = guest.OffPlatformContact.Handicap
                };

                await offPlatformContactService.UpdateOffPlatformContactByIdAsync(guest.OffPlatformContact.OffPlatformContactId, updateOffPlatformCustomer);
            }
            catch
            {
            }
        }
        #endregion
    }
}
