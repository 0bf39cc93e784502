/*
 * Adapter for search results: one row per SearchItem, where EmptySearchItem entries become invite
 * rows. An extra load-more row is added after a full page. View types are layout resource IDs that
 * are inflated as-is. Clicks on the invite and load-more rows go from
 * BaseClickableViewHolder.Click to this adapter, which raises InviteNow or LoadMore. LoadMore
 * carries the query stored by the last SetItems, so the host can fetch the next page of that same
 * search.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.SearchFriend;
using CyleRa.Social.ViewModels.Utils;
using System.Collections.Generic;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public class GnFriendAdapter : RecyclerView.Adapter
    {
        public event EventHandler<string> LoadMore;
        public event EventHandler InviteNow;

        protected IList<SearchItem> items;
        protected int resultPerPage;
        protected GnSearchExtraRowType extraRowType;
        protected string currentQuery;

        /// <summary>
        /// Only LoadMoreButton adds a row. InviteButton adds none, so invite rows appear only from
        /// EmptySearchItem entries.
        /// </summary>
        public override int ItemCount => (items?.Count ?? 0) +
                                         (extraRowType == GnSearchExtraRowType.LoadMoreButton ? 1 : 0);

        public GnFriendAdapter(int resultPerPage)
        {
            this.resultPerPage = resultPerPage;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            if (holder is SearchGnProfileSummaryViewHolder)
            {
                var viewHolder = holder as SearchGnProfileSummaryViewHolder;

                // Only profile rows reach this point, and they always sit within items, since the
                // extra row comes after them.
                var searchItem = items[position];

                viewHolder.SetUi(searchItem);
            }
            else if (holder is SearchGnLoadMoreViewHolder)
            {
                return;
            }
            else
            {
                var inviteHolder = holder as SearchGnInviteViewHolder;
                inviteHolder.TitleTextView.Text = CommonText.NoResultsText;
                // The invite title is set both at creation and on every bind, so recycled holders
                // keep the right text.
                inviteHolder.InviteThemTextView.Text = "Invite them to " + CommonText.BrandName;
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            if (viewType == Resource.Layout.layout_search_gn_invite)
            {
                var inviteTheBuddyViewHolder = new SearchGnInviteViewHolder(itemView);
                inviteTheBuddyViewHolder.TitleTextView.Text = CommonText.NoResultsText;
                inviteTheBuddyViewHolder.Click += OnInviteNow;
                return inviteTheBuddyViewHolder;
            }
            else if (viewType == Resource.Layout.layout_search_gn_load_more)
            {
                var loadMoreHolder = new SearchGnLoadMoreViewHolder(itemView);
                loadMoreHolder.Click += OnLoadMore;
                return loadMoreHolder;
            }
            return new SearchGnProfileSummaryViewHolder(itemView);
        }

        public override int GetItemViewType(int position)
        {
            // Positions inside items follow each item's type. A position past the end can only be
            // the extra row.
            if (position < (items?.Count ?? 0))
            {
                if (items[position] is EmptySearchItem)
                {
                    return Resource.Layout.layout_search_gn_invite;
                }
                return Resource.Layout.layout_search_gn_profile_summary;
            }
            if (extraRowType == GnSearchExtraRowType.LoadMoreButton)
            {
                return Resource.Layout.layout_search_gn_load_more;
            }
            return Resource.Layout.layout_search_gn_invite;
        }

        /// <summary>
        /// Clearing passes no items, so items becomes null and the extra row type becomes
        /// InviteButton, which leaves ItemCount at 0.
        /// </summary>
        public virtual void ClearData() => SetItems(null, null, false);
        public virtual void SetItems(string currentQuery, IList<SearchItem> items, bool append)
        {
            this.currentQuery = currentQuery;
            // Appending only happens when rows already exist, and it copies into a new list so the
            // caller's list is not modified. Otherwise the new list replaces the old one.
            if (this.items?.Count > 0 && append)
            {
                //Append items

                var appendedItems = new List<SearchItem>(this.items);
                appendedItems.AddRange(items);
                this.items = appendedItems;
            }
            else
            {
                this.items = items;
            }

            // This checks the batch just received, not the combined list. With resultPerPage 10, a
            // batch of 10 adds a load-more row and a batch of 7 adds none.
            if (items?.Count == resultPerPage)
            {
                extraRowType = GnSearchExtraRowType.LoadMoreButton;
            }
            else
            {
                extraRowType = GnSearchExtraRowType.InviteButton;
            }
        }

        protected virtual void OnInviteNow(object sender, int e)
        {
            InviteNow?.Invoke(sender, new EventArgs());
        }

        protected virtual void OnLoadMore(object sender, int e)
        {
            // The current query is sent so the handler can request the next page of the same
            // search.
            LoadMore?.Invoke(sender, currentQuery);
        }
    }

    /// <summary>
    /// A view holder that raises Click with its current binding position when the child view with
    /// selectableId is tapped. If that child is missing, no click is raised.
    /// </summary>
    public class BaseClickableViewHolder : RecyclerView.ViewHolder
    {
        protected View selectable;
        public event EventHandler<int> Click;

        public BaseClickableViewHolder(int selectableId, View itemView) : base(itemView)
        {
            selectable = itemView.FindViewById(selectableId);
            if (selectable != null)
            {
                selectable.Click += OnClick;
            }
        }

        public virtual void OnClick(object sender, EventArgs e)
        {
            // The position is read when the click happens, so it stays correct after rows move.
            Click?.Invoke(sender, BindingAdapterPosition);
        }
    }
}
