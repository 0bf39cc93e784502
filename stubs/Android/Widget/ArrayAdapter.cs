// Stands in for Android.Widget.ArrayAdapter (Mono.Android): rows from a list of objects, each
// shown as its text in a view inflated from a layout whose root (or android:id/text1) is a TextView.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter : BaseAdapter
    {
        readonly int resource;
        int dropDownResource;

        public ArrayAdapter(Context context, int resource) : this(context, resource, new List<Java.Lang.Object>())
        {
        }

        public ArrayAdapter(Context context, int resource, IList<Java.Lang.Object> objects)
        {
            Context = context;
            this.resource = resource;
            dropDownResource = resource;
            Objects = new List<Java.Lang.Object>(objects);
        }

        public Context Context { get; }

        internal List<Java.Lang.Object> Objects { get; }

        public override int Count => Objects.Count;

        public override Java.Lang.Object GetItem(int position) => Objects[position];

        public override long GetItemId(int position) => position;

        public void SetDropDownViewResource(int resource) => dropDownResource = resource;

        public override View GetView(int position, View convertView, ViewGroup parent) => Bind(position, convertView, parent, resource);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Bind(position, convertView, parent, dropDownResource);

        /// <summary>The text a row shows for an item.</summary>
        internal virtual string ItemText(int position) => GetItem(position)?.ToString();

        View Bind(int position, View convertView, ViewGroup parent, int layout)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(layout, parent, false);
            // Android requires the layout root itself to be a TextView and throws otherwise; here
            // a root that holds android:id/text1 also works.
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            // A null item shows empty text here, where Android fails on it.
            text.Text = ItemText(position);
            return view;
        }

        public void Clear()
        {
            Objects.Clear();
            NotifyDataSetChanged();
        }
    }
}
