/*
 * Adapts the base friend list to picking players for a group. Each built list item is checked
 * against BlockedPlayers, and a match is made unclickable, disabled and undecorated. Email and
 * name checks for new guests fail when they match a blocked guest. LoadItems puts an optional
 * disclaimer row on top before the base class loads the list. Fetched customers and guests pass
 * through FixPlayerWithZeroHandicap, which zeroes their handicaps before the list sees them.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Features.Friends.ViewModels;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Social.Models;
using System.Linq;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Features.Social.Util;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    public class GroupFriendListViewModel : BaseFriendListViewModel
    {
        /// <summary>
        /// Blocked players stay in the list but cannot be picked. Null means nothing is blocked,
        /// because each check compares the nullable Any result with true.
        /// </summary>
        public IList<RecentSocialInteractionProfileEntryBase> BlockedPlayers { get; set; }
        /// <summary>
        /// Shown as the first row only when it is not null, empty or whitespace.
        /// </summary>
        public string DisclaimerText { get; set; }

        public GroupFriendListViewModel(IBaseFriendListViewManager viewManager)
            : base(viewManager)
        {

        }

        /// <summary>
        /// Both overloads let the base class build the item, then pass it through
        /// BlockCustomerProfile, so customer and guest rows are blocked the same way.
        /// </summary>
        protected override CustomerProfileViewItem BuildFriendItem(RecentSocialInteractionProfileEntryBase profileSummary)
        {
            var item = base.BuildFriendItem(profileSummary);
            return BlockCustomerProfile(item);
        }

        protected override CustomerProfileViewItem BuildFriendItem(CustomerProfileSummary entry)
        {
            var item = base.BuildFriendItem(entry);
            return BlockCustomerProfile(item);
        }

        /// <summary>
        /// Changes the item in place and returns the same instance. An item that matches no blocked
        /// entry comes back untouched.
        /// </summary>
        protected CustomerProfileViewItem BlockCustomerProfile(CustomerProfileViewItem item)
        {
            if( BlockedPlayers?.Any(x => IsSameUser(x, item)) == true)
            {
                item.Clickable = false;
                item.Enabled = false;
                item.Decoration = ViewItem.DecorationStyle.None;
            }

            return item;
        }

        /// <summary>
        /// Matching goes by id within the same entry kind. A blocked customer matches only an item
        /// whose Data is a customer entry with the same CustomerId. A blocked guest is compared by
        /// OffPlatformContactId. Any other entry kind never matches.
        /// </summary>
        protected virtual bool IsSameUser(RecentSocialInteractionProfileEntryBase old, CustomerProfileViewItem item)
        {
            if (old is RecentSocialInteractionCustomerProfileEntry profileEntry)
            {
                var customerFriendId = profileEntry.CustomerProfile.CustomerId;
                var profileId = (item.Data as RecentSocialInteractionCustomerProfileEntry)?.CustomerProfile.CustomerId;

                if(profileId == null)
                {
                    return false;
                }

                return customerFriendId == profileId;
            }

            if (old is RecentSocialInteractionOffPlatformContactProfileEntry guestEntry)
            {
                var customerFriendId = guestEntry.OffPlatformContact.OffPlatformContactId;
                var profileId = (item.Data as RecentSocialInteractionOffPlatformContactProfileEntry)?.OffPlatformContact.OffPlatformContactId;
                return customerFriendId == profileId;
            }

            return false;
        }

        public override bool VerifyEmail(string email, RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            if (base.VerifyEmail(email, guest))
            {
                return !(BlockedPlayers?.Any(x =>
                       x is RecentSocialInteractionOffPlatformContactProfileEntry guestProfile
                    && !string.IsNullOrWhiteSpace(guestProfile.OffPlatformContact.EmailAddress)
                    && guestProfile.OffPlatformContact.EmailAddress.Equals(email, StringComparison.InvariantCultureIgnoreCase)) == true);
            }
            return false;
        }

        public override bool VerifyName(string name, RecentSocialInteractionOffPlatformContactProfileEntry guest)
        {
            if (base.VerifyName(name, guest))
            {
                return !(BlockedPlayers?.Any(x => HasSameName(name, x)) == true);
            }
            return false;
        }

        /// <summary>
        /// Only guests are compared by name, ignoring case, so a blocked customer never blocks a
        /// typed name.
        /// </summary>
        protected virtual bool HasSameName(string name, RecentSocialInteractionProfileEntryBase player)
        {
            if (player is RecentSocialInteractionOffPlatformContactProfileEntry guestProfile)
            {
                return guestProfile.OffPlatformContact.GetName().Equals(name, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// The disclaimer is inserted before the base load so it sits at index 0, above every
        /// loaded row. A null list is replaced so the disclaimer can still be shown.
        /// </summary>
        protected override void LoadItems(List<CyleRa.Compete.Base.Models.ViewItem> result)
        {
            if( string.IsNullOrWhiteSpace(DisclaimerText) == false)
            {
                if(result == null)
                {
                    result = new List<CyleRa.Compete.Base.Models.ViewItem>();
                }
                
                result.Insert(0, new GroupDisclaimerItem { Title = DisclaimerText });
            }

            base.LoadItems(result);
        }

        /// <summary>
        /// Requests customers and guests for the page, and turns a missing result or item list into
        /// an empty list.
        /// </summary>
        protected override async System.Threading.Tasks.Task<List<RecentSocialInteractionProfileEntryBase>> GetSocialInteractionUsersAsync(string filter, int currentPage, int itemsPerPage)
        {
            var typeFilter = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.ProfileTypeFilter>
            {
                ProfileTypeFilter.Customer,
                ProfileTypeFilter.Guest
            };

            var result = await this.customerFriendsService.GetSocialInteractionUsersAsync(null, currentPage, itemsPerPage, typeFilter);

            var profiles = result?.Items?.ToList() ?? new List<RecentSocialInteractionProfileEntryBase>();

            FixPlayerWithZeroHandicap(profiles);

            return profiles;
        }

        /// <summary>
        /// Changes the fetched entries in place. A guest with a non-zero handicap gets 0 locally,
        /// and an update with 0 is sent that also carries its email, names and gender. Guests
        /// already at 0 send nothing. For customers, only the in-memory primary handicap is set to
        /// 0, and only when its provider id is not 3.
        /// </summary>
        private void FixPlayerWithZeroHandicap(List<RecentSocialInteractionProfileEntryBase> profiles)
        {
            foreach (var item in profiles)
            {
                if (item is RecentSocialInteractionOffPlatformContactProfileEntry entry)
                {
                    if(entry.OffPlatformContact.Handicap == 0){
                        continue;
                    }

                    entry.OffPlatformContact.Handicap = 0;
                    var request = new CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.UpdateOffPlatformContactRequest
                    {
                        Handicap = 0,
                        EmailAddress = entry.OffPlatformContact.EmailAddress,
                        FirstName = entry.OffPlatformContact.FirstName,
                        LastName = entry.OffPlatformContact.LastName,
                        Gender = entry.OffPlatformContact.Gender
                    };

                    offPlatformContactService.UpdateOffPlatformContactByIdAsync(
                        entry.OffPlatformContact.OffPlatformContactId, request);
                }
                else if(item is RecentSocialInteractionCustomerProfileEntry profileEntry)
                {
                    var handicap = profileEntry.CustomerProfile?.PrimaryHandicap;
                    if (handicap != null && handicap.HandicapProviderId != 3)
                    {
                        handicap.HandicapValue = 0;
                    }
                }
            }
        }
    }
}
