/*
 * Friend picker view that exposes the selected and excluded profile lists and a callback for newly
 * chosen profiles.
 */
using System.Collections.Generic;
using CyleRa.Social.ViewModels.Friends;
using Cylera.Social.Model;

namespace CyleRa.Compete.Social.ViewModels
{
    public interface IFriendListViewManager : IFriendsViewManager
    {
        IList<ProfileDetails> SelectedFriendProfiles { get; }
        IList<ProfileDetails> ExcludedFriendProfiles { get; }
        void OnFriendProfilesSelected(IList<ProfileDetails> friendProfiles);
    }
}
