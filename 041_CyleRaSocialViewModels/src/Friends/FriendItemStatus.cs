namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// The mark a friend row shows.
    /// </summary>
    public enum FriendItemStatus
    {
        /// <summary>Browsing: the row opens the profile.</summary>
        Default,
        /// <summary>Picking invitees: the row can be picked.</summary>
        CanBeTaggedInvite,
        Selected
    }
}
