/*
 * Marks an activity request as sent by the other user or by me.
 */
namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public enum ActivityRequestType
    {
        FromThem,
        FromMe
    }
}
