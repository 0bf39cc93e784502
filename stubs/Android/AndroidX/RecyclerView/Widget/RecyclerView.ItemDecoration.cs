// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration: draws between a list's rows.
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
        public abstract class ItemDecoration : Java.Lang.Object
        {
        }
    }
}
