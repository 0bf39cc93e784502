// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.Adapter, the UI half: the rows' data;
// a reported change rebuilds the lists showing it.
using System.Collections.Generic;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract partial class Adapter
        {
            protected Adapter()
            {
            }

            internal List<RecyclerView> Attached { get; } = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() => Changed();

            /// <summary>
            /// Item notices rebuild every attached list whole here; AndroidX updates only the named
            /// positions.
            /// </summary>
            public void NotifyItemChanged(int position) => Changed();

            public void NotifyItemRemoved(int position) => Changed();

            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed();

            void Changed()
            {
                foreach (var list in Attached.ToArray())
                    list.Rebuild();
            }
        }
    }
}
