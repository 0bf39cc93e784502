/*
 * Action kinds for feed items; Default is an alias with the same value as Positive, which is 0.
 */
namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public enum ItemActionType
    {
        Default = Positive,
        Positive = 0,
        Negative = 1
    }
}
