// Stands in for Android.Views.View (Mono.Android), the drawing half: a view draws itself on a canvas in
// OnDraw. The stand-in runs no frames, so an invalidated view draws at once, on a canvas of its own
// (what a view draws through a binding reaches the JNI stand-in, which records it).
using Android.Graphics;

namespace Android.Views
{
    public partial class View
    {
        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>Asks for the view to be drawn again: the stand-in draws it now.</summary>
        public void Invalidate() => OnDraw(new Canvas());
    }
}
