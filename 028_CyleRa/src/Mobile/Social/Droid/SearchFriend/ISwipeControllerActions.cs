/*
 * Called by a swipe handler with the RecyclerView row that was swiped.
 */
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public interface ISwipeControllerActions
    {
        void OnRecyclerViewSwipedAction(RecyclerView.ViewHolder viewHolder);
    }
}
