// Stands in for AndroidX.RecyclerView.Widget.ItemTouchHelper (Xamarin.AndroidX.RecyclerView): swipes
// rows of a list; a swipe (RecyclerView.Swipe, the host's gesture) is offered to the callback,
// which allows it by its movement flags and handles it in OnSwiped.
using Android.Graphics;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/ItemTouchHelper", DoNotGenerateAcw = true)]
    public class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int ActionStateIdle = 0;
        public const int ActionStateSwipe = 1;
        public const int Left = 4;
        public const int Right = 8;

        public ItemTouchHelper(Callback callback)
        {
            TouchCallback = callback;
        }

        internal Callback TouchCallback { get; }

        public void AttachToRecyclerView(RecyclerView recyclerView) => recyclerView.TouchHelper = this;

        /// <summary>Swipes a row in a direction when the callback allows it; true when it did.</summary>
        internal bool Swipe(RecyclerView list, RecyclerView.ViewHolder holder, int direction)
        {
            var swipeFlags = (TouchCallback.GetMovementFlags(list, holder) >> 8) & 0xff;
            if ((swipeFlags & direction) == 0)
                return false;
            TouchCallback.OnChildDraw(new Canvas(), list, holder, direction == Left ? -1f : 1f, 0f, ActionStateSwipe, true);
            TouchCallback.OnSwiped(holder, direction);
            return true;
        }

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            /// <summary>Draws the row moved by dX (the stand-in draws nothing).</summary>
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
            }

            /// <summary>Drag flags in the low byte, swipe flags in the next (idle state).</summary>
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => (swipeFlags << 8) | dragFlags;
        }
    }
}
