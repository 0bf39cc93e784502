/*
 * Models a clickable entry with a decoration style, an enabled flag and a click action; the
 * generic subclass adds a data payload.
 */
using System;

namespace CyleRa.Compete.Base.Models
{
    public abstract class ViewItem
    {
        public enum DecorationStyle
        {
            None,
            Detail,
            Informative,
            Unchecked,
            Checked,
            Add,
            Remove,
            Swipe,
        }
        
        public DecorationStyle Decoration { get; set; }
        public bool Clickable { get; set; }
        public Action Click { get; set; }
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Runs Click only when Clickable is set or force is true; with no Click assigned, nothing
        /// happens.
        /// </summary>
        public virtual void TriggerOnClick(bool force = false)
        {
            if (Clickable || force)
            {
                this.Click?.Invoke();
            }
        }
    }

    public class ViewItem<T> : ViewItem
    {
        public T Data { get; set; }
        /// <summary>
        /// Value is a read-only alias of Data.
        /// </summary>
        public T Value => this.Data;

        public ViewItem() { }

        public ViewItem(T obj)
        {
            this.Data = obj;
        }
    }
}
