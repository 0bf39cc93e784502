// Part of the Android stand-in (no Android counterpart): the IMenu the stand-in's activities and
// menu providers fill, with its items.
using System.Collections.Generic;

namespace Android.Views
{
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<Item> items = new List<Item>();

        public void Clear() => items.Clear();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Item(itemId, title);
            items.Add(item);
            return item;
        }

        class Item : Java.Lang.Object, IMenuItem
        {
            public Item(int itemId, string title)
            {
                ItemId = itemId;
                Title = title;
            }

            public int ItemId { get; }

            public string Title { get; }

            public override string ToString() => Title;
        }
    }
}
