/*
 * Binds a list of FriendItem entries to a RecyclerView. Each row is inflated from the friend list
 * item layout and wrapped in a FriendViewHolder, whose Initiliaze runs once when it is created.
 * SetUi then fills the row on every bind. A null list counts as zero rows.
 */
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.Friends;

namespace CyleRa.Social.Droid.Friends.Adapters
{
    public class FriendAdapter : RecyclerView.Adapter
    {
        public IList<FriendItem> Items { get; protected set; }

        public FriendAdapter(IList<FriendItem> items)
        {
            Items = items;
        }

        public override int ItemCount => Items?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as FriendViewHolder;
            var item = Items[position];
            viewHolder.SetUi(item);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            var viewHolder = new FriendViewHolder(itemView);

            viewHolder.Initiliaze();

            return viewHolder;
        }

        /// <summary>
        /// The layout resource id doubles as the view type, so OnCreateViewHolder can pass it
        /// straight to Inflate; every position shares this one type.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.layout_friend_list_item;
        }
    }
}
