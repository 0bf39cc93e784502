using System.Collections.Generic;
using CyleRa.ActivityFeed.Models;

namespace Shared.Features.ActivityFeed.Models
{
    /// <summary>
    /// One batch of the feeds a feed follows, or of its followers.
    /// </summary>
    public class FollowsResponse : BaseResponse
    {
        public List<ActivityFeedFollower> Follows { get; set; }
    }
}
