// Stands in for AndroidX.RecyclerView.Widget.LinearLayoutManager, the UI half: rows in a column
// (or a row). Every row is laid out, so the first visible one is the first.
using Android.Content;

namespace AndroidX.RecyclerView.Widget
{
    public partial class LinearLayoutManager
    {
        public const int Horizontal = 0;

        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
        }

        public int Orientation { get; set; }

        public int FindFirstVisibleItemPosition() => RecyclerView?.ChildCount > 0 ? 0 : -1;
    }
}
