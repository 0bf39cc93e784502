namespace CyleRa.Social.ViewModels.SearchFriend
{
    /// <summary>
    /// The action a search row offers.
    /// </summary>
    public enum SearchItemActionType
    {
        Details,
        FriendRequest,
        InvitePending
    }
}
