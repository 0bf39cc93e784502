// Stands in for AndroidX.RecyclerView.Widget.RecyclerView's item animator and touch helper: the
// stand-in animates nothing; a row swiped (the host's gesture) goes to the attached ItemTouchHelper.
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        internal ItemTouchHelper TouchHelper { get; set; }

        public void SetItemAnimator(ItemAnimator animator)
        {
        }

        /// <summary>Scrolls a row into view (the stand-in shows every row, so none is off screen).</summary>
        public void ScrollToPosition(int position)
        {
        }

        public void SmoothScrollToPosition(int position)
        {
        }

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
