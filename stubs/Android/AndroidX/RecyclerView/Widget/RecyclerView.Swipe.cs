// Stands in for AndroidX.RecyclerView.Widget.RecyclerView's item animator and touch helper: the
// stand-in animates nothing; a row swiped (the host's gesture) goes to the attached ItemTouchHelper.
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        internal ItemTouchHelper TouchHelper { get; set; }

        public ItemAnimator Animator { get; private set; }

        public void SetItemAnimator(ItemAnimator animator) => Animator = animator;

        /// <summary>The adapter position last scrolled to (the stand-in shows every row, so none is off screen).</summary>
        public int ScrolledToPosition { get; private set; } = -1;

        public void ScrollToPosition(int position) => ScrolledToPosition = position;

        public void SmoothScrollToPosition(int position) => ScrolledToPosition = position;

        /// <summary>Plays the rows' layout animation on the next layout (the stand-in animates nothing).</summary>
        public void ScheduleLayoutAnimation()
        {
        }

        /// <summary>Swipes the row at a position left or right (ItemTouchHelper.Left/Right); true when the list's touch helper took it.</summary>
        public bool Swipe(int position, int direction)
        {
            var row = GetChildAt(position);
            return row != null && TouchHelper != null && TouchHelper.Swipe(this, holders[row], direction);
        }

        /// <summary>Stands in for RecyclerView.ItemAnimator: animates row changes.</summary>
        public abstract class ItemAnimator : Java.Lang.Object
        {
        }
    }
}
