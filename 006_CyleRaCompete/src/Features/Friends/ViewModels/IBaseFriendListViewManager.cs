using System;
using System.Collections.Generic;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Social.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    /// <summary>
    /// The friends and guests picker (<see cref="BaseFriendListViewModel"/>).
    /// </summary>
    public interface IBaseFriendListViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Receives the accepted selection when the player confirms it.
        /// </summary>
        Action<IList<RecentSocialInteractionProfileEntryBase>> SelectedItemsCallback { get; }

        void ShowLoginView();

        void NavigateBack();

        void LoadItems(List<ViewItem> items);

        /// <summary>
        /// Appends the next page of rows.
        /// </summary>
        void LoadMoreItems(List<ViewItem> items);

        void ShowAddNewInviteByEmail();

        void ShowModifyInviteByEmail(RecentSocialInteractionOffPlatformContactProfileEntry contact);

        /// <summary>
        /// Tells the player the selection limit is reached.
        /// </summary>
        void OnSelectedItemsFull();

        void ShowShareScreen();

        void ShareLink(string url);

        void ShowFindFriends();

        void ShowPopupFriendDetail(CustomerProfileDetailViewItem item);

        void ShowPublicProfile(long profileId);

        void UnselectedItem(RecentSocialInteractionProfileEntryBase item);

        void UpdateItemRow(CustomerProfileViewItem item);

        void UpdateItemsRow(List<CustomerProfileViewItem> items);

        void RefreshFooterView();

        void RefreshSelectionLabel();

        void ClearSearchField();

        void RefreshSelectedGender(Gender gender);
    }
}
