/*
 * Lists friends' invite statuses. When the list is null or empty, it still shows one placeholder
 * row.
 */
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.Droid.Friends.Adapters.ViewHolders;
using CyleRa.Social.ViewModels.Friends;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters;

public class FriendStatusAdapter : RecyclerView.Adapter
{
    protected IList<FriendInviteStatusItem> items;

    public FriendStatusAdapter(IList<FriendInviteStatusItem> items)
    {
        this.items = items;
    }

    /// <summary>
    /// True only for a non-null list with at least one entry.
    /// </summary>
    public bool HasItems => (this.items?.Count ?? 0) > 0;

    /// <summary>
    /// A null or empty list yields 1, so position 0 binds the placeholder instead of indexing the
    /// list.
    /// </summary>
    public override int ItemCount => this.HasItems ? this.items.Count : 1;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var viewHolder = holder as FriendStatusViewHolder;
        if (this.HasItems)
        {
            var friend = this.items[position];
            viewHolder.SetUi(friend);
        }
        else
        {
            // SetDefaultUi also clears any friend left on a recycled holder.
            viewHolder.SetDefaultUi();
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        var view = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
        var viewHolder = new FriendStatusViewHolder(view);
        viewHolder.Initialize();
        return viewHolder;
    }

    public override int GetItemViewType(int position)
    {
        // Every row uses the same layout, the placeholder included; its id is inflated as the view
        // type.
        return Resource.Layout.layout_friend_status_item;
    }
}
