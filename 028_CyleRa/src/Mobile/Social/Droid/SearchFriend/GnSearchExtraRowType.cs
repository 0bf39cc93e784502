namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    /// <summary>
    /// The row shown after the search results: a load-more button when the last page was full,
    /// else the invite-to-the-app row.
    /// </summary>
    public enum GnSearchExtraRowType
    {
        InviteButton,
        LoadMoreButton,
    }
}
