/*
 * Two contracts: one adds a friend by email address, and one exposes the friend-detail pop-up
 * data.
 */
using CyleRa.Social.ViewModels.Friends.DataWrappers;

namespace CyleRa.Social.Droid.Friends
{
    public interface IFriendAddEmailAction
    {
        void AddFriendViaEmail(string email);
    }

    public interface IProfileDialogFragmentData
    {
        FriendDetailPopUp FriendDetailPopUp { get; set; }
    }
}
