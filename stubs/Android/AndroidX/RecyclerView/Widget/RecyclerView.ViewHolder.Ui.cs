// Stands in for AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, the UI half: a row's view
// and the adapter position it shows.
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract partial class ViewHolder
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            internal int Position { get; set; } = -1;

            public int BindingAdapterPosition => Position;

            public int AdapterPosition => Position;
        }
    }
}
