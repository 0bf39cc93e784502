/*
 * Builds the friend list for inviting people to a competition division, marking anyone already
 * entered or invited. Each load first fetches the competition's invites and the division's entries
 * in parallel and stores them in two lists. It then runs the base load, which builds the rows
 * through the BuildFriendItem overrides. Those overrides turn matching people into disabled
 * "Entered" or "Invited" rows. Sending runs in the background and packs selected contacts and
 * customers into one request. The services and lists are null until Initialize runs, so it must
 * come before loading or building rows.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Social.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Form;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    public class HeaderFriendListItem : ViewItem
    {
        public string TitleLabel { get; set; }
    }

    public class AddEmailItem: ViewItem
    {
        public string TitleLabel { get; set; }

        public string ActionLabel { get; set; }

        public string CardTitle { get; set; }
    }

    public class CircleButtonItem : ViewItem
    {
        public string Title { get; set; }

        public ImageIcon Image { get; set; }
    }

    public class AddButtonRow : ViewItem
    {
        public List<ViewItem> Items { get; set; }
    }

    public class EmptyFriendListMessageItem : ViewItem
    {
        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string ActionLabel { get; set; }

        public string ImageUrl { get; set; }
    }

    public class GroupDisclaimerItem : ViewItem
    {
        public string Title { get; set; }
    }



    public class CompInvitesFriendListViewModel : BaseFriendListViewModel
    {
        protected ICompetitionInvitesService competitionInvitesService;

        protected ICompetitionEntriesService competitionEntriesService;


        /// <summary>
        /// Invites for CompetitionId, replaced on each successful load and matched against rows by
        /// invitee customer id.
        /// </summary>
        protected List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite> friendsInvited;

        /// <summary>
        /// Entries for CompetitionId and DivisionId; a person found here is shown as "Entered",
        /// which is checked before "Invited" and so wins when both apply.
        /// </summary>
        protected List<CompetitionDivisionEntry> compEntries;
        /// <summary>
        /// Stored as long but cast to int in every service call and in the invite request.
        /// </summary>
        public long CompetitionId { get; set; }

        public long DivisionId { get; set; }

        public CompInvitesFriendListViewModel(IBaseFriendListViewManager viewManager)
            : base(viewManager)
        {

        }

        public override bool IsExtraDataRequired
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// All four guest invite section texts come from the email invite resources.
        /// </summary>
        public override string GuestInviteSectionTitle
        {
            get
            {
                return TextResource.EmailInviteSectionTitle;
            }
        }

        public override string GuestInviteSectionModifyTitle
        {
            get
            {
                return TextResource.EmailInviteSectionModifyTitle;
            }
        }

        public override string GuestInviteSectionDescription
        {
            get
            {
                return TextResource.EmailInviteSectionDescription;
            }
        }

        public override string GuestInviteSectionActionTitle
        {
            get
            {
                return TextResource.EmailInviteSectionActionTitle;
            }
        }

        /// <summary>
        /// Resolves both services and starts with empty lists, so rows built before the first load
        /// finishes fall through to the base row.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            competitionInvitesService = Locator.Get<ICompetitionInvitesService>();

            competitionEntriesService = Locator.Get<ICompetitionEntriesService>();

            friendsInvited = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>();
            compEntries = new List<CompetitionDivisionEntry>();
        }

        protected override async Task LoadAsync(bool showLoading)
        {
            if (showLoading)
            {
                IsLoading = true;
            }

            try
            {
                // Asking for page 1 with a page size of int.MaxValue fetches everything in one
                // page; both requests start before the await, so they run concurrently.
                var competitionInvitesTask = competitionInvitesService.GetCompetitionInvitesAsync((int)CompetitionId, 1, int.MaxValue);
                var competitionEntriesTask = competitionEntriesService.GetAllCompetitionEntriesAsync((int)CompetitionId, (int)DivisionId, 1, int.MaxValue, null);
                await Task.WhenAll(competitionInvitesTask, competitionEntriesTask);

                // A null result or null Items becomes an empty list. If either request throws,
                // WhenAll rethrows, both assignments are skipped and the lists keep their earlier
                // contents.
                this.friendsInvited = competitionInvitesTask?.Result?.Items?.ToList() ?? new List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>();
                this.compEntries = competitionEntriesTask?.Result?.Items?.ToList() ?? new List<CompetitionDivisionEntry>();
            }
            catch
            {
                // fail silently
            }



            // Runs after the lists are set, so rows built during the base load see fresh statuses;
            // it also runs when the fetch failed.
            await base.LoadAsync(showLoading);
        }


        protected override CustomerProfileViewItem BuildFriendItem(RecentSocialInteractionProfileEntryBase profileSummary)
        {

            // Only customer profile entries carry a CustomerId. The entry check comes first, so a
            // person who both entered and was invited shows "Entered".
            if (compEntries.Any(x => x.CustomerProfile?.CustomerId == (profileSummary as RecentSocialInteractionCustomerProfileEntry)?.CustomerProfile.CustomerId))
            {
                return new CompInviteProfileViewItem()
                {
                    Data = profileSummary,
                    Enabled = false,
                    Clickable = false,
                    State = "Entered",
                    Decoration = ViewItem.DecorationStyle.None
                };
            }
            else if (profileSummary is RecentSocialInteractionCustomerProfileEntry && friendsInvited.Any(x => x.InviteeCustomer?.CustomerId == (profileSummary as RecentSocialInteractionCustomerProfileEntry)?.CustomerProfile.CustomerId))
            {
                // Disabled, non-clickable row; the State text distinguishes it from the "Entered"
                // row above.
                return new CompInviteProfileViewItem()
                {
                    Data = profileSummary,
                    Enabled = false,
                    Clickable = false,
                    State = "Invited",
                    Decoration = ViewItem.DecorationStyle.None
                };
            }


            // Anyone neither entered nor invited gets the base class's default row.
            return base.BuildFriendItem(profileSummary);
        }

        /// <summary>
        /// Applies the same Entered-then-Invited rule to plain profile summaries. Each summary is
        /// wrapped in a customer profile entry, so rows from both overloads carry the same data
        /// type.
        /// </summary>
        protected override CustomerProfileViewItem BuildFriendItem(CustomerProfileSummary entry)
        {
            if (compEntries.Any(x => x.CustomerProfile?.CustomerId == entry.CustomerId))
            {
                return new CompInviteProfileViewItem()
                {
                    Data = new RecentSocialInteractionCustomerProfileEntry() {  CustomerProfile = entry },
                    Enabled = false,
                    Clickable = false,
                    State = "Entered",
                    Decoration = ViewItem.DecorationStyle.None
                };
            }
            else if (friendsInvited.Any(x => x.InviteeCustomer?.CustomerId == entry.CustomerId))
            {
                return new CompInviteProfileViewItem()
                {
                    Data = new RecentSocialInteractionCustomerProfileEntry() { CustomerProfile = entry },
                    Enabled = false,
                    Clickable = false,
                    State = "Invited",
                    Decoration = ViewItem.DecorationStyle.None
                };
            }
            return base.BuildFriendItem(entry);
        }

        public override void SendFriendSelection()
        {
            // Fire-and-forget: returns at once, and any exception thrown outside the try block in
            // SendInvitesAsync reaches no caller.
            _ = Task.Run(SendInvitesAsync);
        }

        private async Task SendInvitesAsync()
        {
            IsLoading = true;

            // With nothing selected, no request is sent and IsLoading is simply set and cleared.
            if (SelectedItems?.Count > 0)
            {
                // Each list stays null rather than empty when its kind is absent. For example, two
                // selected contacts and one customer give two emails and one customer id.
                var offPlatformContacts = SelectedItems.Where(x => x as RecentSocialInteractionOffPlatformContactProfileEntry != null).ToList();
                List<string> emails = null;
                if (offPlatformContacts?.Count > 0)
                {
                    emails = new List<string>();
                    foreach (var selectedItem in offPlatformContacts)
                    {
                        emails.Add(((RecentSocialInteractionOffPlatformContactProfileEntry)selectedItem).OffPlatformContact.EmailAddress);
                    }
                }

                List<Guid> customerIds = null;
                // Selected items of any other entry type land in neither list and are not sent.
                var customers = SelectedItems.Where(x => x as RecentSocialInteractionCustomerProfileEntry != null).ToList();
                if (customers?.Count > 0)
                {
                    customerIds = new List<Guid>();
                    foreach (var selectedItem in customers)
                    {
                        customerIds.Add(((RecentSocialInteractionCustomerProfileEntry)selectedItem).CustomerProfile.CustomerId);
                    }
                }

                // One request carries both emails and customer ids.
                var request = new SendCompetitionInviteRequest
                {
                    CompetitionId = (int)CompetitionId,
                    CustomerIds = customerIds,
                    EmailAddresses = emails,
                };

                try
                {
                    // Analytics are reported only when the send completes without an exception; a
                    // failure goes to HandleError instead.
                    await competitionInvitesService.SendCompetitionInvitesAsync((int)CompetitionId, request);
                    AnalyticsFactory.ReportCompetitionInviteSent();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }

            // Reached on success and failure alike, because the send's exceptions are caught. The
            // method does not reload, so rows do not switch to "Invited" until the next load.
            IsLoading = false;
        }

        /// <summary>
        /// Always returns an empty list, whatever filter or paging values are passed.
        /// </summary>
        protected override async Task<List<RecentSocialInteractionProfileEntryBase>> GetSocialInteractionUsersAsync(string filter, int currentPage, int itemsPerPage)
        {
            return new List<RecentSocialInteractionProfileEntryBase>();
        }
    }
}
