/*
 * Binds a list of friends to invite rows and, when asked, fades in the last row once.
 */
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.Droid.Friends.Adapters.ViewHolders;
using CyleRa.Social.ViewModels.Friends;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters;

public class FriendInviteAdapter : RecyclerView.Adapter
{
    /// <summary>
    /// The caller's list is stored, not copied, so later changes to it appear on the next bind.
    /// </summary>
    protected IList<FriendItem> items;
    protected bool animate;

    public FriendInviteAdapter(IList<FriendItem> items, bool animate)
    {
        this.items = items;
        this.animate = animate;
    }

    /// <summary>
    /// A null list counts as empty.
    /// </summary>
    public override int ItemCount =>
        items?.Count ?? 0;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var viewHolder = holder as FriendInviteSelectedViewHolder;
        var friend = this.items[position];
        viewHolder.SetUi(friend);

        // Only the final position animates, and clearing the flag stops a rebind after scrolling
        // from fading again. With three items, position 2 fades on its first bind only.
        if (animate && position == ItemCount - 1)
        {
            viewHolder.Animate();
            animate = false;
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        var view = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
        var viewHolder = new FriendInviteSelectedViewHolder(view);
        viewHolder.Initialize();
        return viewHolder;
    }

    public override int GetItemViewType(int position)
    {
        // The layout id doubles as the view type, and OnCreateViewHolder inflates it directly.
        return Resource.Layout.layout_friend_invite_item;
    }
}
