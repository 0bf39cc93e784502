/*
 * Checks that a managed RecyclerSwipeAdapter subclass forwards OpenItem to the Java openItem(int)
 * method with the position as its argument, reading the last call that JniCallLog recorded against
 * that adapter instance.
 */
using System.Linq;
using Android.Views;
using AndroidSwipeLayout.Adapters;
using AndroidX.RecyclerView.Widget;
using Java.Interop;

namespace AndroidSwipeLayoutAdapters.Tests
{
    public class SwipeAdapterTests
    {
        /// <summary>
        /// Smallest concrete adapter: the abstract members return null, 0 or one item, since only
        /// OpenItem is called on it.
        /// </summary>
        sealed class RowAdapter : RecyclerSwipeAdapter
        {
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int position) => null;
            public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position) { }
            public override int GetSwipeLayoutResourceId(int position) => 0;
            public override int ItemCount => 1;
        }

        // B1: opening a swipe item reaches Java's RecyclerSwipeAdapter.openItem(int).
        [Fact]
        public void OpenItem_ReachesJavaWithPosition()
        {
            var adapter = new RowAdapter();

            adapter.OpenItem(3);

            // Filtering on Target keeps calls logged for other objects out of the match.
            var call = JniCallLog.Calls.Last(c => c.Target == adapter);
            Assert.Equal("com/norderel/swipe/adapters/RecyclerSwipeAdapter.openItem.(I)V", call.ToString());
            Assert.Equal(new object[] { 3 }, call.Arguments);
        }
    }
}
