/*
 * Called by a swipe handler with the RecyclerView row that was swiped.
 */
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Social.Droid.Notifications
{
    public interface ISwipeControllerActions
    {
        void OnRecyclerViewSwipedAction(RecyclerView.ViewHolder viewHolder);
    }
}
