/*
 * Generic row base that owns a list of items. The list is created empty in the constructor, so
 * Items is non-null before the first AddItem call.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public abstract class StatsRowItems<T> : StatsItemBase
    {
        public IList<T> Items { get; protected set; }
        protected StatsRowItems(string title) : base(title)
        {
            Items = new List<T>();        
        }

        /// <summary>
        /// Appends in call order and keeps duplicates; subclasses may override it.
        /// </summary>
        public virtual void AddItem(T newItem)
        {
            Items.Add(newItem);
        }
    }
}
