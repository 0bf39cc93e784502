/*
 * Base wrappers for feed entries. The untyped base holds the list of actions available on an
 * entry. The generic subclass adds the source object it was built from, set through the
 * constructor or the property.
 */
using System.Collections.Generic;
using CyleRa.ActivityFeed.Models;
using CyleRa.ActivityFeed.Models.Metadata;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.Models;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class FeedItem
    {
        public IList<ItemAction> Actions { get; set; }

        public FeedItem()
        { }
    }

    public class FeedItem<T> : FeedItem
    {
        public T SourceObject { get; set; }

        public FeedItem()
        { }

        public FeedItem(T sourceObject)
        {
            this.SourceObject = sourceObject;
        }
    }
}
