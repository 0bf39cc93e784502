// Stands in for Android.Views.View's geometry and raw touch handling (Mono.Android): the stand-in
// runs no layout pass, so a view's edges and size stay 0.
namespace Android.Views
{
    public partial class View
    {
        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Height => Bottom - Top;

        /// <summary>The view's own handling of a touch: a lifted finger is a tap.</summary>
        public virtual bool OnTouchEvent(MotionEvent e) => e.Action == MotionEventActions.Up && PerformClick();
    }
}
