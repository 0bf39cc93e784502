// Stands in for AndroidX.RecyclerView.Widget.DividerItemDecoration: a line between a list's rows.
using Android.Content;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/DividerItemDecoration", DoNotGenerateAcw = true)]
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public DividerItemDecoration(Context context, int orientation)
        {
            Orientation = orientation;
        }

        public int Orientation { get; }
    }
}
