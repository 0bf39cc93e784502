using System;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Base.Models
{
    /// <summary>
    /// Provides useful methods for creating ViewItems
    /// </summary>
    public static class ViewItemFactory
    {
        /// <summary>
        /// Creates a ViewItem with the specified type, not clickable
        /// </summary>
        /// <typeparam name="T">Type of ViewItem</typeparam>
        /// <returns></returns>
        public static T Create<T>() where T : ViewItem, new()
        {
            // Non-list items start not clickable, whatever the item type's constructor sets.
            var item = new T();
            item.Clickable = false;
            return item;
        }

        /// <summary>
        /// Creates a ViewItem with the specified type and data, not clickable
        /// </summary>
        /// <typeparam name="T">Type of ViewItem</typeparam>
        /// <typeparam name="U">Type of data object the ViewItem contains</typeparam>
        /// <param name="object">Data object</param>
        /// <returns></returns>
        public static T Create<T, U>(U @object) where T : ViewItem<U>, new()
        {
            // The data overload reuses Create, so it is also not clickable.
            var item = Create<T>();
            item.Data = @object;
            return item;
        }

        /// <summary>
        /// Creates a ViewItem with the specified type, clickable row, detail decoration, and clickhandler
        /// </summary>
        /// <typeparam name="T">Type of ViewItem</typeparam>
        public static T CreateForList<T>(Action clickHandler = null) where T : ViewItem, new()
        {
            // List rows are clickable even when the click handler is null, so a tap may do
            // nothing.
            var item = new T();
            item.Clickable = true;
            item.Click = clickHandler;
            // This is called for its side effect on the item; the return value is not needed.
            item.SetDetailDecoration();
            return item;
        }

        /// <summary>
        /// Creates a ViewItem with the specified type and data, clickable row, detail decoration, and clickhandler
        /// </summary>
        /// <typeparam name="T">Type of ViewItem</typeparam>
        /// <typeparam name="U">Type of data object the ViewItem contains</typeparam>
        /// <param name="object">Data object</param>
        public static T CreateForList<T, U>(U @object, Action clickHandler = null) where T : ViewItem<U>, new()
        {
            // The data is assigned after the list setup, so clickable, handler and decoration come
            // from the overload without data.
            var item = CreateForList<T>(clickHandler);
            item.Data = @object;
            return item;
        }
    }
}
