// Stands in for Android.Widget.ArrayAdapter<T> (Mono.Android): an array adapter over typed items.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Widget
{
    public class ArrayAdapter<T> : ArrayAdapter
    {
        readonly List<T> items;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>())
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId)
        {
            items = objects.ToList();
        }

        public override int Count => items.Count;

        public new T GetItem(int position) => items[position];

        internal override string ItemText(int position) => items[position]?.ToString();

        public void AddAll(ICollection<T> collection)
        {
            items.AddRange(collection);
            NotifyDataSetChanged();
        }

        public new void Clear()
        {
            items.Clear();
            NotifyDataSetChanged();
        }
    }
}
