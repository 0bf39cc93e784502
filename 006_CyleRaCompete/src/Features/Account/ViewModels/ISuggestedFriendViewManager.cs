/*
 * View-side contract for a suggested-friends list. The caller sets the busy state, delivers
 * results, removes an entry by nullable customer id, and opens a public profile by long id.
 */
using CyleRa.Compete.Base.ViewManagers;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Account.ViewModels
{
    public interface ISuggestedFriendViewManager : IBaseViewManager
    {
        void SuggestedFriendIsBusy(bool isBusy);

        void SuggestedFriendsResponse(List<SuggestedFriend> result);

        void DeleteItemFromSuggestedFriendsList(Guid? customerId);

        void ShowPublicProfile(long profileId);
    }
}
