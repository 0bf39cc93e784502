// Stands in for Android.Widget.ISpinnerAdapter (Mono.Android): an adapter a spinner shows.
using System;
using Android.Views;

namespace Android.Widget
{
    public interface ISpinnerAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);

        View GetDropDownView(int position, View convertView, ViewGroup parent);

        /// <summary>Stands in for registerDataSetObserver: called back on every reported change.</summary>
        void RegisterObserver(Action changed);

        void UnregisterObserver(Action changed);
    }
}
