/*
 * A feed entry for a friend request. It takes the request id from the source item's object and
 * carries the request type and the profile.
 */
using CyleRa.ActivityFeed.Models;
using Cylera.Social.Model;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class FriendRequestActivityItem : ActivityFeedItem
    {
        public string FriendRequestId
        {
            get { return this.SourceObject?.Object?.Id; }
        }
        public ActivityRequestType RequestType { get; set; }
        public ProfileBase Profile { get; set; }
    }
}
