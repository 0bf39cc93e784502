/*
 * Pairs two activity stream feeds, Feed and TargetFeed, with the time the pairing was created.
 */
using System;

namespace CyleRa.ActivityFeed.Models;

public class ActivityFeedFollower
{
    public DateTime CreatedDate { get; set; }
    public ActivityStreamFeed Feed { get; set; }
    public ActivityStreamFeed TargetFeed { get; set; }
}
