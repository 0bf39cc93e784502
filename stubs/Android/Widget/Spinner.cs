// Stands in for Android.Widget.Spinner (Mono.Android): a drop-down choice. It shows the selected
// item's view (its child); SetSelection picks an item, which raises ItemSelected when the position
// changes (as in Android, a new adapter's first item is selected too).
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
                adapter?.UnregisterObserver(Refresh);
                adapter = value;
                adapter?.RegisterObserver(Refresh);
                SelectedItemPosition = -1;
                Select(adapter != null && adapter.Count > 0 ? 0 : -1);
            }
        }

        public void SetSelection(int position) => Select(position);

        public void SetSelection(int position, bool animate) => Select(position);

        void Select(int position)
        {
            if (adapter == null || position >= adapter.Count)
                return;
            var changed = position != SelectedItemPosition;
            SelectedItemPosition = position;
            Refresh();
            if (changed)
                RaiseSelection(position, SelectedView, position < 0 ? -1 : adapter.GetItemId(position));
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
