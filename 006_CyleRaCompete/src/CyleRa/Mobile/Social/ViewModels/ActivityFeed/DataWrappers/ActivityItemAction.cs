/*
 * An item action that carries the destination URL its click should open.
 */
namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class ActivityItemAction : ItemAction
    {
        public string DestinationUrl { get; set; }
        
        public ActivityItemAction()
        { }
    }
}
