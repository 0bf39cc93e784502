/*
 * A feed entry for an earned reward, adding only the reward id.
 */
using CyleRa.ActivityFeed.Models;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class RewardEarnedActivityItem : ActivityFeedItem
    {
        public string RewardId { get; set; }
    }
}
