/*
 * Adapter for the suggested-friends list. It always shows a panel row at position 0 followed by
 * one row per suggestion, so list index = adapter position − 1.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.SearchFriend;
using System.Collections.Generic;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public class FriendsSuggestionAdapter : RecyclerView.Adapter
    {
        public IList<SearchItem> Items { get; set; }

        /// <summary>
        /// The +1 is for the panel row, so a null or empty list still gives one row.
        /// </summary>
        public override int ItemCount => (Items?.Count ?? 0) + 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FriendsSuggestionPanelViewHolder)
            {
                var panelViewHolder = holder as FriendsSuggestionPanelViewHolder;
                // The panel is told whether there are no suggestions, which is true when the only
                // row is the panel itself.
                panelViewHolder.SetUi(ItemCount <= 1);
                return;
            }
            position = position - 1;
            var viewHolder = holder as SearchGnProfileSummaryViewHolder;
            // Example: adapter position 3 reads Items[2].
            var searchItem = Items[position];
            viewHolder.SetUi(searchItem);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The view type is a layout resource ID, so it is inflated directly.
            var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            if (viewType == Resource.Layout.layout_search_gn_suggested_friends_panel)
            {
                return new FriendsSuggestionPanelViewHolder(itemView);
            }

            return new SearchGnProfileSummaryViewHolder(itemView);
        }

        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return Resource.Layout.layout_search_gn_suggested_friends_panel;
            }
            return Resource.Layout.layout_search_gn_profile_summary;
        }

        public virtual void SetItems(IList<SearchItem> items)
        {
            // Only the reference is replaced here. Callers refresh the RecyclerView afterwards.
            Items = items;
        }
    }
}
