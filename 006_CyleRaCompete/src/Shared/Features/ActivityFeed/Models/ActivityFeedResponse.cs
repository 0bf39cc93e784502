using System.Collections.Generic;
using CyleRa.ActivityFeed.Models;

namespace Shared.Features.ActivityFeed.Models
{
    /// <summary>
    /// One batch of a feed's activities.
    /// </summary>
    public class ActivityFeedResponse : BaseResponse
    {
        public List<ActivityStreamItem> Activities { get; set; }
    }
}
