// Stands in for AndroidX.RecyclerView.Widget.RecyclerView (Xamarin.AndroidX.RecyclerView), the UI
// half: a list of rows from an adapter. The stand-in lays out every row (no recycling): setting the
// adapter, or a change the adapter reports, rebuilds the rows as the list's children.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly Dictionary<Android.Views.View, ViewHolder> holders = new Dictionary<Android.Views.View, ViewHolder>();
        LayoutManager layoutManager;
        Adapter adapter;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            if (layout != null)
                layout.RecyclerView = this;
        }

        public LayoutManager GetLayoutManager() => layoutManager;

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
                this.adapter.Attached.Remove(this);
            this.adapter = adapter;
            adapter?.Attached.Add(this);
            Rebuild();
        }

        public Adapter GetAdapter() => adapter;

        public void SwapAdapter(Adapter adapter, bool removeAndRecycleExistingViews) => SetAdapter(adapter);

        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);

        /// <summary>Scrolls by a distance: tells the scroll listeners (the stand-in shows every row already).</summary>
        public void ScrollBy(int x, int y)
        {
            foreach (var listener in scrollListeners.ToArray())
                listener.OnScrolled(this, x, y);
        }

        /// <summary>Makes a row for every adapter position and binds it.</summary>
        internal void Rebuild()
        {
            RemoveAllViews();
            holders.Clear();
            if (adapter == null)
                return;
            for (var position = 0; position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                holder.Position = position;
                adapter.OnBindViewHolder(holder, position);
                holders[holder.ItemView] = holder;
                AddView(holder.ItemView);
            }
        }
    }
}
