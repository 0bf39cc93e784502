/*
 * An ItemTouchHelper callback that allows swiping rows left or right only while the suggestions
 * adapter is attached, with drag disabled. Initialize must run before use: it sets the callback
 * target and the red Paint that OnChildDraw needs. Completed swipes are passed to the target, and
 * the swiped-over area is painted red.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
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
            // Zero flags turn off gestures for the search results list. The panel row can still be
            // swiped, and the handler ignores it.
            return recyclerView.GetAdapter() is FriendsSuggestionAdapter ? ItemTouchHelper.Callback.MakeMovementFlags(0, ItemTouchHelper.Right | ItemTouchHelper.Left) : 0;
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            // Returning false rejects every move, so rows are never reordered.
            return false;
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            swipeControllerActions?.OnRecyclerViewSwipedAction(viewHolder);
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder,
            float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            View itemView = viewHolder.ItemView;

            // A right swipe paints from the item's left edge to dX. A left swipe paints from Right
            // + dX to Right, for example 880 to 1080 when Right is 1080 and dX is −200.
            if (dX > 0)
            {
                c.DrawRect((float)itemView.Left, (float)itemView.Top, dX, (float)itemView.Bottom, paint);
            }
            else
            {
                c.DrawRect(itemView.Right + dX, (float)itemView.Top, (float)itemView.Right, (float)itemView.Bottom,
                    paint);
            }
            // The base call then draws the item shifted by dX over the red strip.
            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }
    }
}
