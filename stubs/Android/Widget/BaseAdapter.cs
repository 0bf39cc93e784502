// Stands in for Android.Widget.BaseAdapter (Mono.Android): rows of data for a spinner or list;
// the views showing it rebuild when it reports a change.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        internal List<Action> Observers { get; } = new List<Action>();

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual void NotifyDataSetChanged()
        {
            foreach (var observer in Observers.ToArray())
                observer();
        }

        void ISpinnerAdapter.RegisterObserver(Action changed) => Observers.Add(changed);

        void ISpinnerAdapter.UnregisterObserver(Action changed) => Observers.Remove(changed);
    }
}
