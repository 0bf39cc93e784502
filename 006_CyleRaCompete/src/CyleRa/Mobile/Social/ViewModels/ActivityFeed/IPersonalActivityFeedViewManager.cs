/*
 * View callbacks for a personal activity feed. They add error, not-authenticated, feed-updated,
 * empty-feed and open-destination notifications to the base main-thread and busy hooks. Feed
 * updates arrive as the item list together with a CollectionChange.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Library;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed
{
    public interface IPersonalActivityFeedViewManager : IBaseActivityFeedViewManager
    {
        void OnError(Exception e);

        void OnNotAuthenticated();

        void OnActivityFeedUpdated(IList<ActivityFeedItem> items, CollectionChange collectionChange);

        void OnActivityFeedEmpty();

        void OnOpenDestination(string destinationUrl);
    }
}
