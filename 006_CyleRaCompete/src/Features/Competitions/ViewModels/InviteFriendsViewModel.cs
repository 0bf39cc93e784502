/*
 * Drives the invite screen for one competition. It loads the competition's invites, the user's
 * friends and the division entries together, turns them into header, email and friend rows, and
 * passes them to the view manager on the UI thread. The current selection lives in fullInvites:
 * friend taps and email toggles add to it or remove from it, and SendInvitesAsync turns it into
 * one send request. Initialize must run before Load, Search or adding email invites, because it
 * creates the lists and the search service those use. Search filters the friends kept from the
 * last load and does not call a service.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using Cylera.Social.Services;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Social.Media;
using Cylera.Mobile.Services.AuthenticationService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class InviteFriendsViewModel : BaseViewModel
    {
        protected IInviteFriendsViewManager ViewManager { get; }
        protected IAuthenticationService AuthenticationService { get; }
        /// <summary>
        /// Created in Initialize. Search requests pass through it, and their results arrive in
        /// OnSearchQueryResult.
        /// </summary>
        protected SearchService<List<ViewItem>, ViewItem> searchService;
        /// <summary>
        /// Email rows shown under the email header. An item stays here even after it is deselected,
        /// so it keeps appearing in the list.
        /// </summary>
        protected List<InviteEmailItem> invitesByEmail;
        /// <summary>
        /// The current selection of both email and friend items. It feeds the send request and the
        /// send button state, and it survives reloads because Load does not reset it.
        /// </summary>
        protected List<InviteItem> fullInvites;
        /// <summary>
        /// Competition invites from the last load, used to mark friends as invited or declined.
        /// </summary>
        protected List<CompetitionInvite> friendsInvited;
        /// <summary>
        /// Friends from the last load. SearchAsync returns these same instances, so selecting a row
        /// in the search results changes the object that fullInvites holds.
        /// </summary>
        protected List<InviteFriendItem> friendsFullList;
        protected IBitmapPhotoRepository PhotoRepository { get; }
        protected ICompetitionInvitesService CompetitionInvitesService { get; }
        protected ICustomerFriendsService FriendsService { get; }
        protected ICompetitionEntriesService CompetitionEntriesService { get; }

        /// <summary>
        /// Records that the last unauthenticated load showed the login view, so the next
        /// unauthenticated load navigates back instead of showing login again.
        /// </summary>
        protected bool backFromLogin = false;
        protected int currentPage = 1;
        protected int itemsPerPage = 20;

        public InviteFriendsViewModel(IInviteFriendsViewManager viewManager, IAuthenticationService authenticationService, ICompetitionEntriesService competitionEntriesService, ICompetitionInvitesService competitionInvitesService, ICustomerFriendsService friendsService, IBitmapPhotoRepository photoRepository) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
            CompetitionInvitesService = competitionInvitesService ?? throw new ArgumentNullException(nameof(competitionInvitesService));
            FriendsService = friendsService ?? throw new ArgumentNullException(nameof(friendsService));
            CompetitionEntriesService = competitionEntriesService ?? throw new ArgumentNullException(nameof(competitionEntriesService));
        }

        /// <summary>
        /// Only refreshes the cell. The item's selection is not changed.
        /// </summary>
        public void ModifyInviteByEmail(InviteEmailItem inviteItem)
        {
            RunOnUiThread(() => { ViewManager.UpdateInviteCell(inviteItem); });
        }

        /// <summary>
        /// Replaces the lists and resets paging, so any pending email invites and selections are
        /// dropped.
        /// </summary>
        public void Initialize()
        {
            searchService = new SearchService<List<ViewItem>, ViewItem>(3);
            invitesByEmail = new List<InviteEmailItem>();
            fullInvites = new List<InviteItem>();
            currentPage = 1;
            itemsPerPage = 20;
        }

        public void Load()
        {
            // Fire-and-forget: the task is discarded, and LoadAsync routes its own errors to
            // HandleError.
            _ = Task.Run(LoadAsync);
        }

        protected virtual async Task LoadAsync()
        {
            IsBusy(true);
            try
            {
                currentPage = 1;
                if (await AuthenticationService.IsAuthenticated())
                {
                    if (ViewManager.CompetitionId > 0)
                    {
                        // The three requests start together and are awaited with WhenAll. If any
                        // of them fails, WhenAll throws, the catch below handles it, and no list
                        // reaches the view.
                        var invitesTask = CompetitionInvitesService.GetCompetitionInvitesAsync((int)ViewManager.CompetitionId, 1, int.MaxValue, null);
                        var friendTask = FriendsService.GetFriendsAsync(null, 1, int.MaxValue);
                        var entriesTask = CompetitionEntriesService.GetAllCompetitionEntriesAsync((int)ViewManager.CompetitionId, ViewManager.DivisionId, 1, int.MaxValue, null);
                        await Task.WhenAll(invitesTask, friendTask, entriesTask);
                        // A null response or item list becomes an empty list, so later status
                        // lookups simply find no invites.
                        friendsInvited = invitesTask.Result?.Items?.ToList() ?? new List<CompetitionInvite>();

                        List<ViewItem> friendList = new List<ViewItem>();
                        // Header and email rows come first, and friend rows follow them.
                        friendList.AddRange(BuildInviteHeadersAndInviteByEmailsItems());
                        if (friendTask.Result?.Items != null)
                        {
                            var items = friendTask.Result?.Items?.ToList();

                            List<InviteFriendItem> friends = BuildFriendItemList(items, entriesTask.Result?.Items?.ToList() ?? new List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>());
                            friendsFullList = friends;
                            friendList.AddRange(friends);
                            // A more row is added only when the friend count equals itemsPerPage,
                            // which is 20 after Initialize.
                            if (friends.Count == itemsPerPage)
                            {
                                friendList.Add(new ViewItemMore());
                            }
                        }

                        RunOnUiThread(() => { ViewManager.FriendsResponse(friendList, false); });
                    }
                }
                else
                {
                    // The flag alternates the outcome. The first unauthenticated load shows login,
                    // and if the next load is still unauthenticated the screen navigates back and
                    // the flag resets.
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
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            // Runs after the try and the catch, so the busy state is cleared on success and after
            // a handled error.
            IsBusy(false);
        }

        /// <summary>
        /// Rebuilt on every load and every search result, so newly added email invites appear. The
        /// order is: email header, add-email row, email invites, friends header.
        /// </summary>
        protected virtual List<ViewItem> BuildInviteHeadersAndInviteByEmailsItems()
        {
            List<ViewItem> items = new List<ViewItem>() {
                new InviteFriendHeaderItem(){ Clickable = false, Title = "INVITE BY EMAIL"},
                new AddInviteByEmailItem(){ Title = "Invite a Friend", Clickable = true, Enabled = true, Click= AddNewInviteByEmail}
            };

            items.AddRange(invitesByEmail);

            items.Add(new InviteFriendHeaderItem()
            {
                Clickable = false,
                Title = "CYLERA FRIENDS"
            });
            
            return items;
        }

        /// <summary>
        /// Makes one row per friend profile. Each row's selection comes from fullInvites, and its
        /// status comes from the loaded invites and entries.
        /// </summary>
        protected virtual List<InviteFriendItem> BuildFriendItemList(List<CustomerProfileSummary> items, List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry> entries)
        {
            List<InviteFriendItem> friends = new List<InviteFriendItem>();
            foreach (var item in items)
            {
                // A city or state that is empty is skipped, and each part that is kept is followed
                // by ", ". Trim applies only to the country part. Example: City "Leeds", no state
                // and Country "UK" give "Leeds, UK".
                string address = ((!String.IsNullOrWhiteSpace(item.Address?.City) ? item.Address.City + ", " : string.Empty)
                    + (!String.IsNullOrWhiteSpace(item.Address?.StateProvince) ? item.Address.StateProvince + ", " : string.Empty)
                    + ((item.Address?.Country ?? string.Empty)).Trim());

                InviteFriendItem friend = new InviteFriendItem()
                {
                    Clickable = true,
                    Enabled = true,
                    Address = address,
                    CustomerId = item.CustomerId.ToString(),
                    FullName = (item.FirstName + " " + item.LastName).Trim(),
                    ImageUrl = PhotoRepository.GetPhotoWebUrl(item.AvatarUri),
                    InviteBtnTitle = "Invite"
                };

                friend.Initials = CommonTextUtil.Initials(friend.FullName);

                // Restores a selection made before a reload by matching CustomerId strings against
                // the friend items in fullInvites.
                friend.IsOnInviteList = fullInvites?.Any(x => x is InviteFriendItem && ((InviteFriendItem)x).CustomerId == friend.CustomerId) ?? false;

                // Only invites with status Sent count as invited. Declined invites are tracked
                // separately below.
                friend.IsInvited = friendsInvited?.Any(x => x.InviteeCustomer?.CustomerId == item.CustomerId && x.Status == InviteStatus.Sent) ?? false;

                // Ids are compared as case-insensitive strings, and withdrawn entries do not count
                // as joined.
                friend.IsJoined = (entries?.Any(x => x.CustomerProfile.CustomerId.ToString().Equals(item.CustomerId.ToString(), StringComparison.OrdinalIgnoreCase) && !x.IsWithdrawn)) ?? false;

                friend.IsDeclined = friendsInvited?.Any(x => x.InviteeCustomer?.CustomerId == item.CustomerId && x.Status == InviteStatus.Declined) ?? false;

                // The button title follows a priority: Entered, then Invited, then Declined.
                // Otherwise it stays "Invite".
                if (friend.IsJoined)
                {
                    friend.InviteBtnTitle = "Entered";
                }
                else if (friend.IsInvited)
                {
                    friend.InviteBtnTitle = "Invited";
                }
                else if (friend.IsDeclined)
                {
                    friend.InviteBtnTitle = "Declined";
                }

                // Only friends with none of the three states get a Click handler. Entered, invited
                // or declined rows therefore get no toggle action.
                if (!friend.IsInvited && !friend.IsJoined && !friend.IsDeclined)
                {
                    friend.Click = () => { ModifyInvite(friend); };
                }

                friends.Add(friend);
            }

            return friends;
        }

        public void LoadMore()
        {
        }

        protected virtual async Task LoadMoreAsync()
        {
        }

        public void ClearSearch()
        {
            Load();
        }

        public void Search(string value)
        {
            // The trimmed text must have at least three characters. Shorter input is ignored, and
            // the shown list stays as it is.
            value = value?.Trim() ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(value) && value.Length >= 3)
            {
                searchService.Search(value, () => SearchAsync(value), OnSearchQueryResult, true);
            }
        }

        /// <summary>
        /// Search results get the same header and email rows as a load, but never a more row.
        /// </summary>
        protected virtual void OnSearchQueryResult(string search, List<ViewItem> result)
        {
            List<ViewItem> friendList = new List<ViewItem>();
            friendList.AddRange(BuildInviteHeadersAndInviteByEmailsItems());
            friendList.AddRange(result);

            RunOnUiThread(() => { ViewManager.SearchResponse(friendList); });
        }

        /// <summary>
        /// Runs synchronously over friendsFullList and returns an empty list when no friends were
        /// loaded. It matches substrings of FullName regardless of case; for example, "ann" matches
        /// "Joanna Smith".
        /// </summary>
        protected virtual async Task<List<ViewItem>> SearchAsync(string search)
        {
            List<ViewItem> items = new List<ViewItem>();

            search = search.Trim();

            if (friendsFullList?.Count > 0)
            {
                List<InviteFriendItem> friends = friendsFullList.Where(x => x.FullName.ToLower().Contains(search.ToLower())).ToList();
                items.AddRange(friends);
            }

            return items;
        }

        protected virtual void AddNewInviteByEmail()
        {
            RunOnUiThread(ViewManager.ShowAddNewInviteByEmail);
        }

        public bool VerifyEmail(string email)
        {
            return !invitesByEmail.Any(x => x.Email.Equals(email, StringComparison.OrdinalIgnoreCase));
        }

        public void AddNewInviteByEmail(string email)
        {
            // A new email invite starts selected and goes into both invitesByEmail and
            // fullInvites.
            InviteEmailItem emailInvite = new InviteEmailItem()
            {
                Clickable = true,
                Enabled = true,
                Email = email,
                IsOnInviteList = true
            };
            emailInvite.Click = () => { ModifyInvite(emailInvite); };
            emailInvite.ModifyAction = () => { ModifyEmailInvite(emailInvite); };

            invitesByEmail.Add(emailInvite);
            fullInvites.Add(emailInvite);

            RunOnUiThread(() => { ViewManager.AddNewInviteByEmail(emailInvite); });
            // The send button is enabled whenever at least one invite is selected.
            RunOnUiThread(() => { ViewManager.UpdateSenInviteButton(fullInvites.Count > 0); });
        }

        protected virtual void ModifyInvite(InviteItem invite)
        {
            // Email items are not toggled here. They open the modify view, and their selection
            // changes through ModifyEmailInvite.
            if (invite is InviteEmailItem emailItem)
            {
                RunOnUiThread(() => { ViewManager.ShowEmailInviteToModify(emailItem); });
            }
            else
            {
                // The flag is flipped first, and fullInvites is then synced from the new value, so
                // the list matches what the cell will show.
                invite.IsOnInviteList = !invite.IsOnInviteList;
                AddOrRemoveInvite(invite);
                RunOnUiThread(() => { ViewManager.UpdateInviteCell(invite); });
                RunOnUiThread(() => { ViewManager.UpdateSenInviteButton(fullInvites.Count > 0); });
            }
        }

        /// <summary>
        /// Toggles an email invite's selection. The item stays in invitesByEmail either way.
        /// </summary>
        protected virtual void ModifyEmailInvite(InviteItem invite)
        {           
            invite.IsOnInviteList = !invite.IsOnInviteList;
            AddOrRemoveInvite(invite);
            RunOnUiThread(() => { ViewManager.UpdateInviteCell(invite); });
            RunOnUiThread(() => { ViewManager.UpdateSenInviteButton(fullInvites.Count > 0); });

        }

        /// <summary>
        /// The Contains checks keep at most one entry per item, so repeating a call with the same
        /// flag changes nothing.
        /// </summary>
        protected virtual void AddOrRemoveInvite(InviteItem invite)
        {
            if (invite.IsOnInviteList)
            {
                if (!fullInvites.Contains(invite))
                {
                    fullInvites.Add(invite);
                }
            }
            else
            {
                if (fullInvites.Contains(invite))
                {
                    fullInvites.Remove(invite);
                }
            }
        }

        public void SendInvites()
        {
            // Busy is shown on the UI thread before the send starts in the background.
            RunOnUiThread(() => ViewManager.IsBusy(true));
            _ = Task.Run(SendInvitesAsync);
        }

        protected virtual async Task SendInvitesAsync()
        {
            // When no invite is selected, no request is sent, but busy is still cleared at the
            // end.
            if (fullInvites?.Count > 0)
            {
                List<InviteItem> tempEmailInvites = fullInvites.Where(x => x is InviteEmailItem).ToList();
                // Each list stays null when no item of its kind is selected, so the request
                // carries null rather than an empty list.
                List<String> emails = null;
                if (tempEmailInvites?.Count > 0)
                {
                    emails = new List<string>();
                    foreach (InviteItem invite in tempEmailInvites)
                    {
                        emails.Add((invite as InviteEmailItem).Email);
                    }
                }

                List<Guid> customerIds = null;
                List<InviteItem> tempFriendInvites = fullInvites.Where(x => x is InviteFriendItem).ToList();
                if (tempFriendInvites?.Count > 0)
                {
                    customerIds = new List<Guid>();
                    foreach (InviteItem invite in tempFriendInvites)
                    {
                        // The string id stored on the row is parsed back into a Guid for the
                        // request.
                        customerIds.Add(new Guid((invite as InviteFriendItem).CustomerId));
                    }
                }

                SendCompetitionInviteRequest sendCompetitionInviteRequest = new SendCompetitionInviteRequest()
                {
                     CompetitionId = (int)ViewManager.CompetitionId,
                     CustomerIds = customerIds,
                     EmailAddresses = emails
                };
                 
                try
                {
                    // On success, the view is told and the send is reported to analytics. On
                    // failure, the error is handled and the view is switched back to its action
                    // button state.
                    await CompetitionInvitesService.SendCompetitionInvitesAsync((int)ViewManager.CompetitionId, sendCompetitionInviteRequest);
                    RunOnUiThread(ViewManager.InvitesSended);
                    AnalyticsFactory.ReportCompetitionInviteSent();
                }
                catch (Exception e)
                {
                    HandleError(e);
                    RunOnUiThread(() => ViewManager.ChangeStateToActionBtn(true));
                }
            }
            RunOnUiThread(() => ViewManager.IsBusy(false));
        }
    }
}
