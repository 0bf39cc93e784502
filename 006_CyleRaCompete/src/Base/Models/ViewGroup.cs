using System.Collections.Generic;

namespace CyleRa.Compete.Base.Models
{
    /// <summary>
    /// Models a ViewGroup
    /// </summary>
    public class ViewGroup<ItemType> where ItemType : ViewItem
    {
        /// <summary>
        /// ViewGroup Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// ViewGroup Items
        /// </summary>
        public List<ItemType> Items { get; set; }

        /// <summary>
        /// Adds a ViewItem to the ViewGroup
        /// </summary>
        /// <param name="viewItem"></param>
        public void AddItem(ItemType viewItem)
        {
            // Items is created lazily, so a group that was never added to keeps a null list.
            if (Items == null)
            {
                Items = new List<ItemType>();
            }
            // Duplicates and null items are added as given; nothing is filtered.
            Items?.Add(viewItem);
        }

       /// <summary>
       /// Adds a collection of ViewItems to the ViewGroup
       /// </summary>
       /// <param name="viewItems"></param>
        public void AddItems(IEnumerable<ItemType> viewItems)
        {
            if (Items == null)
            {
                Items = new List<ItemType>();
            }
            // A null viewItems is passed straight to AddRange, which throws ArgumentNullException.
            Items?.AddRange(viewItems);
        }

        /// <summary>
        /// Determines whether this ViewGroup has any items
        /// </summary>
        public bool IsEmpty => (Items?.Count ?? 0) == 0;
    }

    /// <summary>
    /// <see cref="ViewGroup{ViewItem}"/>
    /// </summary>
    public class ViewGroup : ViewGroup<ViewItem> { }
}
