/*
 * Describes one action on a feed entry: its type, its display name and its click callback.
 */
using System;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class ItemAction
    {
        public ItemActionType Type { get; set; }
        public string Name { get; set; }
        public Action OnClick { get; set; }

        public ItemAction()
        { }
    }
}
