// Stands in for Android.Views.View's touch event (Mono.Android): the Touch event with its MotionEvent.
using System;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>A touch on the view: the Touch handlers see it first; true when one handled it.</summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(e);
            Touch?.Invoke(this, args);
            return args.Handled;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(MotionEvent e)
            {
                Event = e;
            }

            public MotionEvent Event { get; }

            /// <summary>Whether a handler consumed the touch (true unless set false, as in Xamarin).</summary>
            public bool Handled { get; set; } = true;
        }
    }
}
