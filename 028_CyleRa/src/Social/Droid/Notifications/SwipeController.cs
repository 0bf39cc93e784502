/*
 * A RecyclerView ItemTouchHelper callback that lets only friend-request and play-invite rows be
 * swiped, in either direction, with no drag reordering. While a row moves it paints a red
 * rectangle over the uncovered area, and when a swipe completes it hands the view holder to the
 * ISwipeControllerActions given to Initialize. Initialize has to be called before the helper
 * draws, since it creates the paint.
 */
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.Droid.Notifications.Adapters;

namespace CyleRa.Social.Droid.Notifications
{
    public class SwipeController : ItemTouchHelper.Callback
    {
        protected ISwipeControllerActions swipeControllerActions;
        protected Paint paint;

        public void Initialize(ISwipeControllerActions swipeControllerActions)
        {
            this.swipeControllerActions = swipeControllerActions;
            paint = new Paint();
            paint.Color = Color.Red;
        }

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            if (viewHolder is FriendRequestNotificationViewHolder || viewHolder is InvitePlayNotificationViewHolder)
            {
                // Drag flags are idle, so rows can't be dragged. Left and right swipes are
                // allowed. Returning 0 for all other rows makes them immovable.
                return MakeMovementFlags(ItemTouchHelper.ActionStateIdle, ItemTouchHelper.Left | ItemTouchHelper.Right);
            }
            return 0;
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            return false;
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            swipeControllerActions?.OnRecyclerViewSwipedAction(viewHolder);
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            var itemView = viewHolder.ItemView;

            // Draw Red Background on Swipe
            if (dX > 0)
            {
                // A right swipe uncovers the left side. With a row whose Left is 0 and dX 120, the
                // red area runs from 0 to 120.
                c.DrawRect(itemView.Left, itemView.Top, dX, itemView.Bottom, paint);
            }
            else
            {
                // A left swipe gives a negative dX. With Right 1080 and dX -200, the red area runs
                // from 880 to 1080.
                c.DrawRect(itemView.Right + dX, itemView.Top, itemView.Right, itemView.Bottom, paint);
            }
            // Drawn after the background so that the base call translates the row on top of it.
            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }
    }
}
