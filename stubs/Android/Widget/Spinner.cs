// Stands in for Android.Widget.Spinner (Mono.Android): a drop-down choice. It shows the selected
// item's view (its child); SetSelection picks an item. As in Android, a new adapter, or data coming
// to an adapter with nothing selected, selects its first item, and ItemSelected comes once the UI
// thread's running action ends (Android tells it at the next layout), for the item then selected
// when that differs from the one last told (a new adapter told none).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;
        int told = -1;
        bool posted;

        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Prompt { get; set; }

        public int SelectedItemPosition { get; private set; } = -1;

        public View SelectedView => GetChildAt(0);

        /// <summary>The items; a new adapter selects its first item (when it has one).</summary>
        public ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.UnregisterObserver(DataChanged);
                adapter = value;
                adapter?.RegisterObserver(DataChanged);
                told = -1;
                SelectedItemPosition = adapter != null && adapter.Count > 0 ? 0 : -1;
                Refresh();
                PostSelection();
            }
        }

        public void SetSelection(int position) => Select(position);

        public void SetSelection(int position, bool animate) => Select(position);

        void Select(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count)
                return;
            SelectedItemPosition = position;
            Refresh();
            PostSelection();
        }

        /// <summary>The data changed: the selection stays in the items (the first when nothing was selected).</summary>
        void DataChanged()
        {
            var count = adapter.Count;
            SelectedItemPosition = count == 0 ? -1 : Math.Clamp(SelectedItemPosition, 0, count - 1);
            Refresh();
            PostSelection();
        }

        void PostSelection()
        {
            if (posted)
                return;
            posted = true;
            Android.App.Instrumentation.Post(() =>
            {
                posted = false;
                if (SelectedItemPosition == told)
                    return;
                told = SelectedItemPosition;
                RaiseSelection(told, SelectedView, told < 0 ? -1 : adapter.GetItemId(told));
            });
        }

        /// <summary>Shows the selected item's view again (after the data changed).</summary>
        void Refresh()
        {
            RemoveAllViews();
            if (adapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < adapter.Count)
                AddView(adapter.GetView(SelectedItemPosition, null, this));
        }

        /// <summary>The items as the drop-down lists them (for a printed screen).</summary>
        public override string ToString()
        {
            var line = base.ToString() + " [" + SelectedItemPosition + "]";
            for (var i = 0; adapter != null && i < adapter.Count; i++)
                line += (i == 0 ? " {" : " | ") + (adapter.GetDropDownView(i, null, this) as TextView)?.Text + (i == adapter.Count - 1 ? "}" : "");
            return line;
        }
    }
}
